using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 粮食版称重窗体的重量、扣重、收费与单价帮手：取自 Ellanor 的文字，对着本窗体的控件。
    /// </summary>
    public partial class Liangshi
    {
        /// <summary>
        /// A change in net weight recomputes the loss. The freight recalculation runs only when
        /// bei6jin is "11".
        /// </summary>
        private void label23_TextChanged(object sender, EventArgs e)
        {
           
            sunhao();
            if (Form1denglu.main.bei6jin == "11")
            {
                shucaiyunfei();
            }
        }
         
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }


        /// <summary>
        /// Mirrors the gross into label21, then recomputes net = gross - tare and the dependent
        /// values. A gross or tare of zero or less leaves the net untouched.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
          

            if (textBox8.Text.Length > 0)
            {
                label21.Text = textBox8.Text;
               
                if (Form1denglu.main.quedingtishiB == "1")
                {
                    label21.Visible = false;
                }
                else
                {
                    label21.Visible = true;
                }

                // With bei1cinei set to 44, label21 is hidden and only shown again in the two
                // cases below.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label21.Visible = false;
                }
                if (Form1denglu.main.bei1cinei == 44)
                {

                    label21.Visible = false;
                    // A ticket number with both save buttons disabled means a finished record, so
                    // all weight labels are shown, plus label38 when allowed loss is not "0".
                    if ((liushuihaol.Text.Trim().Length > 0) && (!button4.Enabled) && (!button5.Enabled))
                    {
                        label21.Visible = true;
                        label22.Visible = true;
                        label23.Visible = true;
                        
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            label38.Visible = true;
                        }

                    }
                    else if ((liushuihaol.Text.Trim().Length > 0) && (button4.Enabled) && maopi == "pz")
                    {
                        label21.Visible = true;
                        label22.Visible = false;
                        label23.Visible = false;
                        label38.Visible = false;
                    }


                    // After conversion (zhuanhuanguo), label22 is shown in place of label21.
                    if (zhuanhuanguo == true && label21.Visible == true)
                    {
                        label22.Visible = true;
                        label21.Visible = false;
                    }


                }
                try
                {
                    if (textBox8.Text.Length > 0)
                    {
                        if ((double.Parse(textBox8.Text) > 0))
                        {
                            if (textBox1.Text.Length > 0)
                            {
                                if ((double.Parse(textBox1.Text) > 0))
                                {
                                    // Net = gross - tare, e.g. 5200 - 1800 = 3400. A negative
                                    // result is not rejected here.
                                    double yunsunvalue = (double.Parse(textBox8.Text) - double.Parse(textBox1.Text));

                                if (Form1denglu.main.kgdun == "kg")
                                        {                                     
                                        // In kilograms the raw double text is kept, so fractional
                                        // input keeps its decimals.
                                        label23.Text = (yunsunvalue).ToString();

                                    }
                                else
                                        {
                                                // Otherwise the decimals follow zhongliangweishu,
                                                // and only a trailing ".00" is dropped.
                                                label23.Text = zhongliangwenben(yunsunvalue);
                                            
                                    }

                                    // The order is settled weight, then volume if enabled, then
                                    // fees on the net. The net-based fee is charged even when
                                    // allowed loss is on, unlike in zhixing.
                                    shizhong((double.Parse(label23.Text)));
                                    if (Form1denglu.main.qiyongfangliang == "1")
                                    {
                                        fangshu();
                                    }
                                    shoufei((double.Parse(label23.Text)));
                                }

                            }
                            if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && (double.Parse(textBox8.Text.Trim()) > 0))
                            {
                                shoufei(double.Parse(textBox8.Text.Trim()));
                            }
                            
                        }
                    }
                }
                catch
                {

                }
            }
        }

        //皮重显示到 label22，并重算净重
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            label22.Text = textBox1.Text;
            textBox8_TextChanged(sender, e);
        }

        private static DataTable canshuchaxun(string sql, params object[] zhi)
        {
            return Form2main.canshubiao(Form1denglu.main.SQL, sql, zhi);
        }

        private static int canshuzhixing(string sql, params object[] zhi)
        {
            return Form2main.canshuzhixing(Form1denglu.main.SQL, sql, zhi);
        }


        //重量按 kgdun 显示：kg 原样，吨按 zhongliangweishu 位小数
        private static string zhongliangwenben(double d)
        {
            if (Form1denglu.main.kgdun == "kg")
            {
                return d.ToString();
            }
            string wenben = d.ToString("f" + Form1denglu.main.zhongliangweishu);
            return wenben.EndsWith(".00") ? wenben.Substring(0, wenben.Length - 3) : wenben;
        }

        /// <summary>
        /// 实重 = 净重扣去零扣(textBox5)与第二扣(textBox2)后的重量，写到 label38，扣掉的重量记入 shijikouliang。
        /// gongshikouzhong 为 "相加" 时扣的是重量；"%"(或 "相乘") 时扣的是净重的百分数。
        /// 第二扣在 wulianxiao 为 "重量" 时是重量，否则是百分数。
        /// </summary>
        private double shizhong(double jingzhong)
        {
            double kou = shuzhi(textBox5.Text);
            double shi;
            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
            {
                shi = jingzhong - kou;
            }
            else
            {
                shi = jingzhong - jingzhong * kou / 100;
            }
            if (Form1denglu.main.qiyongkou2 == "1")
            {
                double kou2 = shuzhi(textBox2.Text);
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    shi = shi - kou2;
                }
                else
                {
                    shi = shi - jingzhong * kou2 / 100;
                }
            }
            shi = double.Parse(zhongliangwenben(shi));
            shijikouliang = zhongliangwenben(jingzhong - shi);
            label38.Text = zhongliangwenben(shi);
            return shi;
        }

        //方量 = 实重(未启用零扣时为净重) / 折方系数(textBox11)
        private void fangshu()
        {
            double xishu = shuzhi(textBox11.Text);
            double zhong = Form1denglu.main.qiyonglingkou == "1" ? shuzhi(label38.Text) : shuzhi(label23.Text);
            if (xishu > 0 && zhong > 0)
            {
                textBox12.Text = (zhong / xishu).ToString("f2").Replace(".00", "");
            }
            else
            {
                textBox12.Text = "0";
            }
        }

        //损耗 = 原发(textBox6) - 净重，没有原发时为 0
        private void sunhao()
        {
            double yuanfa = shuzhi(textBox6.Text);
            double jingzhong = shuzhi(label23.Text);
            if (yuanfa > 0 && jingzhong > 0)
            {
                textBox7.Text = zhongliangwenben(yuanfa - jingzhong);
            }
            else
            {
                textBox7.Text = "0";
            }
        }

        //运费金额 = 运费单价(textBox37) × 净重(计价单位)，应结运费 = 运费金额 - 扣运费(textBox41)
        private void shucaiyunfei()
        {
            if (yunfeijine > 0)
            {
                return;
            }
            double yunfei = Math.Round(shuzhi(textBox37.Text) * jijiazhong(shuzhi(label23.Text)), jinexiaoshu());
            textBox39.Text = yunfei.ToString();
            textBox48.Text = (yunfei - shuzhi(textBox41.Text)).ToString();
        }

        //界面重量(kgdun 单位) 换成计价单位(kgdunshoufei) 的数
        private static double jijiazhong(double zhong)
        {
            double kg = Form1denglu.main.kgdun == "kg" ? zhong : zhong * 1000;
            return Form1denglu.main.kgdunshoufei == "吨" ? kg / 1000 : kg;
        }

        //金额小数位 jinexiaoshuwei，不是数时为 2
        private static int jinexiaoshu()
        {
            int n;
            if (int.TryParse(Form1denglu.main.jinexiaoshuwei, out n) && n >= 0 && n <= 4)
            {
                return n;
            }
            return 2;
        }

        /// <summary>
        /// 按收费基数(见 shoufeipanduan) 算费用，写到 textBox9。
        /// 车型固定金额优先；启用单价时 = 单价(textBox4) × 计价重量；分段收费(kaiqishoufei "3")
        /// 按第一个包含该重量的段 (baodi11~baodi12 收 baodifei1，baodi21~baodi22 收 baodifei2，
        /// fenduan7~fenduan9 收 qian2，fenduan11~fenduan13 收 qian3，fenduan15~fenduan17 收 qian55，
        /// fenduan19~fenduan21 收 qian66)，都不在段内时与其它收费方式一样 = bilishoufei × 计价重量。
        /// 金额按 jinexiaoshuwei 位四舍五入。
        /// </summary>
        private void shoufei(double zhong)
        {
            if (chexingjine > 0)
            {
                textBox9.Text = chexingjine.ToString();
                return;
            }
            double w = jijiazhong(zhong);
            double feiyong;
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                feiyong = shuzhi(textBox4.Text) * w;
            }
            else if (Form1denglu.main.kaiqishoufei == "0")
            {
                return;
            }
            else
            {
                feiyong = Form1denglu.main.bilishoufei * w;
                if (Form1denglu.main.kaiqishoufei == "3")
                {
                    Form2main m = Form1denglu.main;
                    double[,] duan = {
                        { shuzhi(m.baodi11), shuzhi(m.baodi12), shuzhi(m.baodifei1) },
                        { shuzhi(m.baodi21), shuzhi(m.baodi22), shuzhi(m.baodifei2) },
                        { m.fenduan7, m.fenduan9, m.qian2 },
                        { m.fenduan11, m.fenduan13, m.qian3 },
                        { m.fenduan15, m.fenduan17, m.qian55 },
                        { m.fenduan19, m.fenduan21, m.qian66 } };
                    for (int i = 0; i < duan.GetLength(0); i++)
                    {
                        if (duan[i, 2] > 0 && w >= duan[i, 0] && w <= duan[i, 1])
                        {
                            feiyong = duan[i, 2];
                            break;
                        }
                    }
                }
            }
            textBox9.Text = Math.Round(feiyong, jinexiaoshu(), MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// 定收费基数：按毛重收费(maozhongshoufei "1") 用毛重，启用零扣时用实重，否则用净重；
        /// 没有可收费的重量时费用为 0。
        /// </summary>
        private void shoufeipanduan()
        {
            if (Form1denglu.main.qiyongdanjia != "1" && Form1denglu.main.kaiqishoufei == "0" && chexingjine <= 0)
            {
                return;
            }
            double zhong;
            if (Form1denglu.main.maozhongshoufei == "1")
            {
                zhong = shuzhi(textBox8.Text);
            }
            else if (Form1denglu.main.qiyonglingkou == "1" && label38.Text.Trim().Length > 0)
            {
                zhong = shuzhi(label38.Text);
            }
            else
            {
                zhong = shuzhi(label23.Text);
            }
            if (zhong > 0)
            {
                shoufei(zhong);
            }
            else if (chexingjine <= 0)
            {
                textBox9.Text = "0";
            }
        }

        /// <summary>
        /// 单位关联：启用关联(qiyongguanlian) 时把单位的规格、备注1~5 填到还空着的框；
        /// 启用预存款时显示单位余额并记为 hetongyue。
        /// </summary>
        private void chakehuguanlian()
        {
            try
            {
                DataTable dt = canshuchaxun("select guige,bei1,bei2,bei3,bei4,bei5,yukuan from danwei where danweiname=?", comboBox3.Text.Trim());
                foreach (DataRow dr in dt.Rows)
                {
                    if (Form1denglu.main.qiyongguanlian == "1")
                    {
                        ComboBox[] kuang = { comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9 };
                        for (int i = 0; i < kuang.Length; i++)
                        {
                            if (kuang[i].Text.Trim().Length == 0)
                            {
                                kuang[i].Text = dr[i].ToString();
                            }
                        }
                    }
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        hetongyue = shuzhi(dr[6].ToString());
                        label37.Text = "余额:" + hetongyue.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 客户单价：单位(comboBox3) 给本品名(comboBox2) 定了单价(danwei.pin1~6/dan1~6) 时用定价并标 "订价"；
        /// 没有定价时 moshi "shangcidanjia" 沿用传入的上次单价。然后重算费用。
        /// </summary>
        private void jiancekehudanjia(string danjia, string moshi)
        {
            try
            {
                string dingjia = "";
                DataTable dt = canshuchaxun("select pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6 from danwei where danweiname=?", comboBox3.Text.Trim());
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (dr[i].ToString().Trim().Length > 0 && dr[i].ToString().Trim() == comboBox2.Text.Trim())
                        {
                            dingjia = dr[i + 6].ToString();
                        }
                    }
                }
                if (dingjia.Length > 0)
                {
                    textBox4.Text = dingjia;
                    textBox22.Text = "订价";
                }
                else if (moshi == "shangcidanjia" && danjia.Trim().Length > 0)
                {
                    textBox4.Text = danjia;
                }
                shoufeipanduan();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 连上主屏(LED 设置：Ledneirong1[0] "11" 为启用，[3] 地址，[5] 端口)，没启用或连不上时返回 false。
        /// </summary>
        private static bool lianjieLED()
        {
            string[] nei = Form1denglu.main.Ledneirong1;
            if (nei[0] != "11")
            {
                return false;
            }
            return Ledsdk.LED_Connect(1, (nei[3] + ":" + nei[5]).ToCharArray()) == 0;
        }

        //在主屏上显示一句提示
        private void xianglingLED(string wenzi)
        {
            if (lianjieLED())
            {
                Ledsdk.LED_SendText('0', 0, 4, 3, wenzi.ToCharArray());
            }
        }

		private void pinmdanjiashoufei()
		{
			// Runs only when unit prices are enabled and prices come from the product record. A
			// blank product name or a failed lookup leaves the price, deduction and density values
			// empty and keeps going, so the charge checks further down still run.
			if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2"))
			{
				string str2 = "";

				string str3 = "";
				try
				{
					// Single quotes are doubled so a product name containing an apostrophe still
					// forms a valid string literal in the query.
					string sql = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";

					DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
					// If several product rows share the name, the last row read sets the values.
					// If none match, str2 and str3 stay empty.
					foreach (DataRow row in table.Rows)
					{
						// The stored deduction rate goes into textBox5 only when linked deductions
						// and zero deductions are on and the deduction formula is a percentage.
						if ((Form1denglu.main.guanliankoulv == "1") && (((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%"))))
						{
							textBox5.Text = row[0].ToString();
						}
						str2 = row[1].ToString();
						str3 = row[2].ToString();
					}
				}
				catch
				{
				}

				// Proxy weighing charges the configured proportional fee and ignores any
				// vehicle-type fee.
				if (comboBox4.Text.Trim() == "代磅收费")
				{
					textBox4.Text = Form1denglu.main.bilishoufei.ToString();
					chexingjine = 0.0;//代称收费不需要算车型
					chexingjianse = false;
					try
					{
						// With no net weight, or a net weight of zero, the charge is cleared. A
						// net weight that will not parse falls into the empty catch, and the
						// charge keeps its old value.
						if ((label23.Text.Trim().Length == 0) || (Convert.ToDouble(label23.Text.Trim()) == 0.0))
						{
							textBox9.Text = "0";
						}
					}
					catch
					{
					}
				}
				else
				{
					try
					{

                        // A price typed for the previous entry is kept only when both the product
                        // and the unit match it. Otherwise the stored price is used, and only in
                        // single-price mode (duodanjia "0"). In multi-price mode textBox4 is left
                        // as it is.
                        if ((yiqianpinming.Trim().Length > 0) && (yiqiandanjia > 0))//当前品名跟上一次品名一样则延续数值不变
						{
                            if ((comboBox2.Text.Trim() == yiqianpinming.Trim()))//当前品名和上一次品名相同比较单位
                            {
                                if ((comboBox3.Text.Trim() == yiqiandanwei.Trim()))//当前单位和上一次单位相同
                                {
                                    textBox4.Text = yiqiandanjia.ToString();//读取输入的单价
                                }
                                else
                                {
                                    if (Form1denglu.main.duodanjia == "0")
                                    {
                                        textBox4.Text = str2;
                                    }
                                    
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.duodanjia == "0")
                                {
								    textBox4.Text = str2;
                                }
                            }
						}
						else
						{
                            if (Form1denglu.main.duodanjia == "0")
                            {
                                textBox4.Text = str2; //读取数据库中品名相应的单价
                            }
						}
                    }
					catch
					{
					}
				}
				try
				{
					// The density is filled in only when the volume field still holds "0", so a
					// value the operator typed is never overwritten. "-" marks a product with no
					// density, and the volume conversion is skipped for it.
					if ((Form1denglu.main.qiyongfangliang == "1") && (textBox11.Text == "0"))
					{
						textBox11.Text = str3;
						if (textBox11.Text.Trim() != "-")
						{
							fangshu();//用密度换算体积
						}
					}
				}
				catch
				{
				}
				// shoufeipanduan runs first. After it, a zero or unparsable unit price forces the
				// charge to 0.
				try
				{
					shoufeipanduan();
					try
					{
						if (Convert.ToDouble(textBox4.Text.Trim()) == 0.0)
						{
							textBox9.Text = "0";
							// "mz" and "mao" both mean gross-weight mode. Anything else titles the
							// form as tare.
							if ((maopi == "mz") || (maopi == "mao"))
							{
								this.Text = "毛重";
							}
							else
							{
								this.Text = "皮重";
							}
						}
					}
					catch
					{
						textBox9.Text = "0";
						if ((maopi == "mz") || (maopi == "mao"))
						{
							this.Text = "毛重";
						}
						else
						{
							this.Text = "皮重";
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Fills in the vehicle-type fee, freight or unit price after the vehicle type changes. It
		/// only acts while chexingxuan is set and clears that flag at the end, so each selection is
		/// handled once.
		/// </summary>
		private void chexingjiance()
		{
			if (chexingxuan)
			{
				if ((Form1denglu.main.qiyongchexing == "1") || (Form1denglu.main.zhijiedanjia == "3") || (Form1denglu.main.yunfeixiao == "1"))
				{
					try
					{
						if ((maopi == "mz") || (maopi == "mao"))
						{
							this.Text = "毛重";
						}
						else
						{
							this.Text = "皮重";
						}
					}
					catch
					{
					}
					if (comboBox4.Text.Trim().Length > 0)
					{
						if (comboBox4.Text.Trim() == "代磅收费")
						{
							textBox22.ForeColor = Color.Black;
							textBox22.Text = Form1denglu.main.danjianame;
							textBox4.Text = Form1denglu.main.bilishoufei.ToString();
							chexingjine = 0.0;//代称收费不需要算车型
							chexingjianse = false;
							try
							{
                                if ((label23.Text.Trim().Length == 0) || Convert.ToDouble(label23.Text.Trim()) == 0.0)
								{
									textBox9.Text = "0";
								}
                                else
                                {
                                    shoufeipanduan(); //输入车厢重新算总金额
                                }
                            }
                            catch
                            {
                            }
						}
						else
						{
							// Vehicle-type fee mode: a positive fee stored in guige replaces the
							// weight-based price. The unit price is zeroed and the fee becomes the
							// charge.
							if (Form1denglu.main.qiyongchexing == "1")
							{
								try
								{
									string sql = "select jine,yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

									DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
									foreach (DataRow row in table.Rows)
									{
										chexingjine = Convert.ToDouble(row[0].ToString());
										label39.Text = chexingjine.ToString();
										if (Form1denglu.main.yunfeixiao == "1")
										{
											// Freight is refreshed from the vehicle type when no
											// freight was carried over ("0") or the type was just
											// picked.
											if ((yuanlaiyunfei == "0") || (chexingxuan))
											{
												yunfeijine = Convert.ToDouble(row[1].ToString());
												textBox39.Text = yunfeijine.ToString();
                                                // A fixed freight amount on the vehicle type clears
                                                // the per-unit freight price and loss fields. With
                                                // no fixed amount, the default freight rate is used
                                                // unless freight is counted inside the price
                                                // (yunfeinei).
                                                if (yunfeijine > 0)
                                                {
                                                    textBox37.Text = "0";
                                                    textBox41.Text = "0";
                                                    textBox48.Text = yunfeijine.ToString();
                                                }
                                                else
                                                {

                                                    if (Form1denglu.main.yunfeinei == "0")
                                                    {
                                                        textBox37.Text = Form1denglu.main.morenyunjia;
                                                        sunhao();
                                                    }
                                                }
											}
										}
									}
								}
								catch
								{
									chexingjine = 0.0;//置0
								}

								if (chexingjine > 0)
								{
									textBox4.Text = "0";
									textBox9.Text = chexingjine.ToString();
									chexingjianse = true;
									textBox22.ForeColor = Color.Black;
									textBox22.Text = Form1denglu.main.danjianame;
								}
								else
								{
									// Setting chexingjianse here too marks the vehicle type as
									// checked, so jiancepinpin does not call this method again for
									// the same type.
									chexingjine = 0.0;
									chexingjianse = true;
									if ((label23.Text.Trim().Length == 0) || (Convert.ToDouble(label23.Text.Trim()) == 0.0))
									{
										textBox9.Text = "0";
									}
									if (Form1denglu.main.kehuliandanjia == "1")
									{
										chakehuguanlian();
									}
									else
									{
										pinmdanjiashoufei();
									}
								}
								shoufeipanduan();
							}
							else
							{
								// Price-by-vehicle-type mode (zhijiedanjia "3") with one price per
								// type. It is skipped when a customer contract price ("订价") is
								// already shown, so that price is not overwritten.
								if ((Form1denglu.main.zhijiedanjia == "3") && (Form1denglu.main.guigeduodanjia == "0") && (textBox22.Text != "订价"))
								{
									chexingjine = 0.0;

									double num = 0.0;
									try
									{
										string sql = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

										// If the type has no row, ExecuteScalar gives null and
										// ToString throws. The catch leaves num at 0, so the price
										// shown becomes 0.
										num = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString());

									}
									catch
									{
										chexingjine = 0.0;//置0
									}
									textBox4.Text = num.ToString();
                                    shoufeipanduan();
								}
								else
								{
									if (Form1denglu.main.yunfeixiao == "1")
									{
										if ((yuanlaiyunfei == "0") || (chexingxuan))
										{
											try
											{
												string sql = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
												yunfeijine = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString());
												textBox39.Text = yunfeijine.ToString();
                                                if (yunfeijine > 0)
                                                {
                                                    textBox37.Text = "0";
                                                    textBox41.Text = "0";
                                                    textBox48.Text = yunfeijine.ToString();
                                                }
                                                else
                                                {

                                                    if (Form1denglu.main.yunfeinei == "0")
                                                    {
                                                        textBox37.Text = Form1denglu.main.morenyunjia;
                                                        sunhao();
                                                    }
                                                }
											}
											catch
											{
												yunfeijine = 0.0;//置0
											}
										}
									}
                                    else
                                    {
                                        // Fixed default price mode: the default is filled in only
                                        // when no contract price is shown and no earlier price was
                                        // carried over (yiqiandanjia <= 0).
                                        if ((textBox22.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia<=0))
                                        {
                                            textBox4.Text = Form1denglu.main.morendanjia.ToString();
                                        }
                                    }
								}
							}
						}

					}
					else
					{
						// An empty vehicle type clears the fee, and freight goes back to either
						// the carried-over value or the default rate.
						fengding = 0.0;//扣率置0
						
						if (Form1denglu.main.yunfeixiao == "1")
						{
							if (yuanlaiyunfei == "0")
							{
								yunfeijine = 0.0;//置0
								textBox39.Text = "0";
								if (Form1denglu.main.yunfeinei == "0")
								{
									textBox37.Text = Form1denglu.main.morenyunjia;
									sunhao();

								}
							}
							else
							{
								textBox39.Text = yuanlaiyunfei;
							}
						}
						chexingjine = 0.0;//置0
						// cishusiji allows this re-pricing once while the type is empty. Otherwise
						// the text-changed events could re-enter here repeatedly.
						if (comboBox4.Text.Trim().Length == 0 && cishusiji<1)
						{
                            cishusiji++;
                            if (Form1denglu.main.kehuliandanjia == "1")
							{
								textBox9.Text = "0";
								chakehuguanlian();
							}
							else
							{
								if (Form1denglu.main.qiyongdanjia == "1")
								{
									pinmdanjiashoufei();
								}
                                else
                                {
                                    if(label23.Text.Length>0)
                                    {
                                        shoufeipanduan();
                                    }
                                    else
                                    {
                                        textBox9.Text = "0";
                                    }
                                }
							}
                            
                        }
                        if ((textBox22.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0))
                        {
                            textBox4.Text = Form1denglu.main.morendanjia.ToString();
                        }
                    }
					chexingxuan = false;
				}
			}
		}
		
	

        private void jiancepinpin()
        {
            textBox22.ForeColor = Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;
            try
            {
                if ((maopi == "mz") || (maopi == "mao"))
                {
                    this.Text = "毛重";
                }
                else
                {
                    this.Text = "皮重";
                }
            }
            catch
            {
            }
            // Runs after a product is entered. It loads density, deduction rate and price from the
            // product record, then decides between the vehicle-type fee and the product price.
            if ((Form1denglu.main.qiyongdanjia == "1")||(Form1denglu.main.qiyongfangliang == "1")||(Form1denglu.main.qiyonglingkou=="1"))
            {
                try
                {
                    string sql = "select fangxi,koulv,pinmingdanjia from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "'";

                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    string koulv2;
                    foreach (DataRow row in table.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            textBox11.Text = row[0].ToString();
                        }
                        koulv2 = row[1].ToString();
                        if ((Form1denglu.main.guanliankoulv == "1"))
                        {
                            if (((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%")))
                            {
                                textBox5.Text = koulv2;
                            }
                            // The deduction rate also goes into the second deduction box, except
                            // when the loss is counted by weight.
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = koulv2;
                            }
                        }
                        // The product price is filled in only when no vehicle-type fee is in
                        // force, since a fee zeroes the unit price.
                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia=="2")
                        {
                            textBox4.Text = row[2].ToString();
                        }

                    }

                }
                catch
                {
                    textBox11.Text = "0";
                }
            }

     // When a vehicle-type fee is possible and the record has a serial number, the vehicle type is
     // checked first. A positive fee then wins over the product price.
     if ((comboBox2.Text.Trim().Length > 0) && (chexingjine == 0) && (Form1denglu.main.qiyongdanjia == "1"))
            {
                if ((Form1denglu.main.qiyongchexing == "1") && (liushuihaol.Text.Length > 0))
                {
                    if (!chexingjianse)
                    {

                        chexingjiance();//品名输入完毕后检测价格是否一致
                    }
                    if (chexingjianse)
                    {
                        if ((chexingjine > 0) && (comboBox4.Text.Trim().Length > 0))
                        {
                            textBox4.Text = "0";
                            textBox9.Text = chexingjine.ToString();
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                    }
                }
                else
                {
                    pinmdanjiashoufei();
                }
                if ((Form1denglu.main.zhijiedanjia == "0") && (textBox22.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0))
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }
        


		private void buchongpaishe()
		{
			try
			{
				// The supplementary snapshot is taken only when video is on and this serial has
				// not been captured yet (label44 holds the last captured serial).
				if (((Form1denglu.main.shipin == "1") && (label44.Text != liushuihaol.Text)))
				{
					string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
					if (maopi == "mz")
					{
						if (!zhuanhuanguo)
						{
							Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao, textBox8.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "mao";
						}
						else
						{
							// After a gross/tare swap, the weight that belongs to the gross
							// snapshot is in textBox1, and the plate is tagged so the swapped
							// photo can be told apart.
							Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox1.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "mao";
						}
					}
					else
					{
						
						if (!zhuanhuanguo)
						{
							Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao, textBox1.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "pi";
						}
						else
						{
							Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox8.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "pi";
						}
					}
				}
			}
			catch
			{
			}
		}

    }
}
