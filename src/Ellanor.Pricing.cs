using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 称重窗体的单价、车型与补拍：pinmdanjiashoufei、chexingjiance、jiancepinpin、buchongpaishe 按 AAzhongji 的写法。
    /// </summary>
    public partial class Ellanor
    {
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
				// charge and label40 to 0.
				try
				{
					shoufeipanduan();
					try
					{
						if (Convert.ToDouble(textBox4.Text.Trim()) == 0.0)
						{
							textBox9.Text = "0";
							label40.Text = "0";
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
						label40.Text = "0";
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
