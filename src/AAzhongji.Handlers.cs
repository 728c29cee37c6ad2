/*
 * Handles input events and price lookups for the weighing form. When the product, unit or
 * vehicle-type combo boxes change, it queries the pinming, guige and danwei tables through
 * AccessHelper and fills the price, rate, freight and amount boxes. chexingjiance, jiancepinpin
 * and pinmdanjiashoufei call one another and share the fields chexingjine, chexingjianse and
 * chexingxuan, along with the previous-entry values yiqianpinming, yiqiandanwei and yiqiandanjia,
 * so changing one alters what the others read. Most recalculation ends in shoufeipanduan, and
 * freight changes end in sunhao. Every branch is chosen by string flags on Form1denglu.main, such
 * as "1", "0", "2" or "3".
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Media;
using System.Runtime.InteropServices;

namespace JALBELIO
{
	///     <summary>   地磅称重主界面  </summary>

	public partial class AAzhongji : ImeForm
	{
		///     <summary>   自动提取品名对应的扣率，或折扣金额  </summary>

		private void pinmdanjiashoufei()
		{
			// Runs only when qiyongdanjia is "1" and zhijiedanjia is "2"; otherwise the method
			// returns without touching any control.
			if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2"))
			{
				// str2 and str3 stay empty if the query throws or finds no row, so the later
				// assignments from them write empty text.
				string str2 = "";

				string str3 = "";
				try
				{
					// Single quotes in the product name are doubled so the text fits inside the
					// quoted SQL literal; for example a'b becomes a''b.
					string sql = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";

					DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
					// If several rows share the name, each pass overwrites str2, str3 and
					// textBox5, so the last row's values win.
					foreach (DataRow row in table.Rows)
					{
						// The koulv column goes into textBox5 only when guanliankoulv and
						// qiyonglingkou are both "1" and gongshikouzhong is "%".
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

				// When comboBox4 holds 代磅收费, the price comes from the fixed bilishoufei setting
				// instead of the product row.
				if (comboBox4.Text.Trim() == "代磅收费")
				{
					textBox4.Text = Form1denglu.main.bilishoufei.ToString();
					chexingjine = 0.0;//代称收费不需要算车型
					// Clearing chexingjianse lets jiancepinpin call chexingjiance again the next
					// time the product is confirmed.
					chexingjianse = false;
					try
					{
						// An empty net weight in label23, or one of 0, zeroes the amount.
						// Non-numeric text throws, and the empty catch leaves textBox9 as it was.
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
                                    // When duodanjia is not "0", a unit change keeps whatever
                                    // price is already in textBox4 instead of loading the stored
                                    // pinmingdanjia. For example, with a previous price of 12.5
                                    // for the same product and unit, textBox4 becomes "12.5"; with
                                    // a different unit and duodanjia "0", it becomes the stored
                                    // price.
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
                            // A previous price of 0 or less, or no previous product, counts as
                            // having no earlier value, so the stored price is used whenever
                            // duodanjia is "0".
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
					// textBox11 is filled from the product's fangxi column only while it still
					// holds "0", so a value the user already typed is kept.
					if ((Form1denglu.main.qiyongfangliang == "1") && (textBox11.Text == "0"))
					{
						textBox11.Text = str3;
						// A fangxi value of "-" is written into the box but skips the volume
						// conversion.
						if (textBox11.Text.Trim() != "-")
						{
							fangshu();//用密度换算体积
						}
					}
				}
				catch
				{
				}
				try
				{
					// shoufeipanduan runs first. A zero price afterwards resets the amount,
					// label40 and the window caption.
					shoufeipanduan();
					try
					{
						// A price of 0 clears textBox9 and label40. Empty or non-numeric price
						// text throws, and the catch below performs the same reset.
						if (Convert.ToDouble(textBox4.Text.Trim()) == 0.0)
						{
							textBox9.Text = "0";
							label40.Text = "0";
							// The caption shows 毛重 for maopi values "mz" or "mao" and 皮重 for any
							// other value.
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
		/// Each of these four buttons only calls its matching tanchu method.
		/// </summary>
		private void button11_Click_1(object sender, EventArgs e)
		{
			tanchudanwei();
		}

		private void button12_Click(object sender, EventArgs e)
		{
			tanchuguige();
		}

		private void button13_Click(object sender, EventArgs e)
		{
			tanchubei1();
		}

		private void button14_Click(object sender, EventArgs e)
		{
			tanchubei2();
		}

		private void comboBox4_TextChanged(object sender, EventArgs e)
		{
			// The check runs only while comboBox4 has focus and textBox3 does not, so text set in
			// code while another control has focus does not trigger it.
			if ((textBox3.Focused == false) && (comboBox4.Focused == true))
			{
				chexingjiance();//车厢输入完毕后检测价格是否一致
			}
		}

		/// <summary>
		/// Recomputes price, amount and freight from the entry in comboBox4. It does nothing unless
		/// chexingxuan is set, and it clears chexingxuan at the end of the flagged block. Each time
		/// chexingxuan is set therefore allows one pass. Depending on the flags, it reads
		/// guige.jine, guige.danjia or guige.yunfeijine, and it can fall back to chakehuguanlian or
		/// pinmdanjiashoufei for the price.
		/// </summary>
		private void chexingjiance()
		{
			if (chexingxuan)
			{
				// The block runs if any one of three settings applies: qiyongchexing "1",
				// zhijiedanjia "3" or yunfeixiao "1". If none applies, chexingxuan is left set.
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
					// A non-empty comboBox4 takes the lookup path. An empty one resets the freight
					// and the amount in the else branch further down.
					if (comboBox4.Text.Trim().Length > 0)
					{
						// This repeats the 代磅收费 override in pinmdanjiashoufei, except that a
						// non-zero net weight also reruns shoufeipanduan here.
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
							if (Form1denglu.main.qiyongchexing == "1")
							{
								try
								{
									// With no matching row, the loop body never runs and
									// chexingjine keeps its previous value. A conversion failure
									// sets it to 0 in the catch.
									string sql = "select jine,yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

									DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
									foreach (DataRow row in table.Rows)
									{
										chexingjine = Convert.ToDouble(row[0].ToString());
										label39.Text = chexingjine.ToString();
										if (Form1denglu.main.yunfeixiao == "1")
										{
											// Freight is refreshed from the row when yuanlaiyunfei
											// is "0" or chexingxuan is set.
											if ((yuanlaiyunfei == "0") || (chexingxuan))
											{
												yunfeijine = Convert.ToDouble(row[1].ToString());
												textBox39.Text = yunfeijine.ToString();
                                                // A positive row freight zeroes textBox37 and
                                                // textBox41 and copies the freight into textBox48;
                                                // for example, 150 gives textBox48 = "150".
                                                // Otherwise, when yunfeinei is "0", the default
                                                // morenyunjia goes into textBox37 and sunhao
                                                // recomputes.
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

								// A positive chexingjine takes over pricing. The unit price
								// becomes 0 and the amount starts as the flat chexingjine (for
								// example, 80 gives textBox9 = "80") before shoufeipanduan runs.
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
									// Without a positive amount, chexingjianse is still set so
									// that jiancepinpin will not rerun this check. The price then
									// falls back to the customer-linked lookup or the product
									// lookup.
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
								// shoufeipanduan runs after both branches, so the totals use
								// whichever price was just set.
								shoufeipanduan();
							}
							else
							{
								// With zhijiedanjia "3", guigeduodanjia "0" and no 订价 price
								// showing, the unit price comes from guige.danjia.
								if ((Form1denglu.main.zhijiedanjia == "3") && (Form1denglu.main.guigeduodanjia == "0") && (textBox22.Text != "订价"))
								{
									chexingjine = 0.0;

									double num = 0.0;
									// If the lookup or the conversion throws, num stays 0.0 and
									// textBox4 shows "0".
									try
									{
										string sql = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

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
												// This is the same freight refresh as in the
												// qiyongchexing branch, but it reads only
												// yunfeijine. A failed lookup sets yunfeijine to 0
												// without touching any box.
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
                                        // When no previous price is held, zhijiedanjia "0" loads
                                        // the fixed morendanjia unless textBox22 shows 订价.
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
						fengding = 0.0;//扣率置0
						
						// With comboBox4 empty, freight goes back to yuanlaiyunfei when one was
						// recorded. When yuanlaiyunfei is "0", freight is cleared and, with
						// yunfeinei "0", the default morenyunjia is applied.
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
						// cishusiji lets this fallback pricing run only while it is below 1. The
						// method increments it here and never resets it, so a later pass with an
						// empty comboBox4 skips the block.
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
                                    // When price lookup is off, amounts are recomputed only if
                                    // label23 has text; otherwise textBox9 is zeroed.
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
                        // This repeats the morendanjia rule for the empty-entry path. It runs
                        // after the fallback pricing, so it overrides any price that pricing
                        // loaded.
                        if ((textBox22.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0))
                        {
                            textBox4.Text = Form1denglu.main.morendanjia.ToString();
                        }
                    }
					// Clearing chexingxuan means later calls do nothing until something sets it
					// again.
					chexingxuan = false;
				}
			}
		}
		
	

		/// <summary>
		/// Clicking a box that shows "0" clears it for typing, but only while button4 or button5 is
		/// enabled. textBox4, textBox9, textBox11 and textBox12 below use the same rule.
		/// </summary>
		private void textBox5_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (textBox5.Text.Trim() == "0")
				{
					if ((button5.Enabled || button4.Enabled))
					{
						textBox5.Text = "";
					}
				}
			}
			catch
			{
			}
		}

		private void textBox4_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (textBox4.Text.Trim() == "0")
				{
					if ((button5.Enabled || button4.Enabled))
					{
						textBox4.Text = "";
					}
				}
				// textBox4 also switches its IME mode to Hangul on every click, whatever its text.
				textBox4.ImeMode = ImeMode.Hangul;
			}
			catch
			{
			}
		}

		private void textBox9_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (textBox9.Text.Trim() == "0")
				{
					if ((button5.Enabled || button4.Enabled))
					{
						textBox9.Text = "";
					}
				}
			}
			catch
			{
			}
		}

		private void textBox11_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (textBox11.Text.Trim() == "0")
				{
					if ((button5.Enabled || button4.Enabled))
					{
						textBox11.Text = "";
					}
				}
			}
			catch
			{
			}
		}

		private void textBox12_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (textBox12.Text.Trim() == "0")
				{
					if ((button5.Enabled || button4.Enabled))
					{
						textBox12.Text = "";
					}
				}
			}
			catch
			{
			}
		}

		private void comboBox2_MouseClick_1(object sender, MouseEventArgs e)
		{
			comboBox2.ImeMode = ImeMode.Hangul;
			// The tanchupinming picker opens on click only when qiyongdanjia is "1", zhijiedanjia
			// is "2" and duodanjia is "1".
			if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2") && (Form1denglu.main.duodanjia == "1"))
			{
				tanchupinming();
			}
		}

		private void comboBox3_MouseClick(object sender, MouseEventArgs e)
		{
			comboBox3.ImeMode = ImeMode.Hangul;
		}

		private void comboBox4_MouseClick(object sender, MouseEventArgs e)
		{
			comboBox4.ImeMode = ImeMode.Hangul;
			// The tanchuguige picker opens on click when qiyongdanjia and guigeduodanjia are both
			// "1".
			if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.guigeduodanjia == "1"))
			{
				tanchuguige();
			}
		}

		private void comboBox5_MouseClick(object sender, MouseEventArgs e)
		{
			comboBox5.ImeMode = ImeMode.Hangul;
		}

		private void comboBox6_MouseClick(object sender, MouseEventArgs e)
		{
			comboBox6.ImeMode = ImeMode.Hangul;
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			string jitigetname = "";
			Fenggeshezhi f1 = new Fenggeshezhi();
			// The dialog is modal, so fengfengge runs only after Fenggeshezhi closes and can pick
			// up whatever the dialog changed.
			f1.ShowDialog(this, ref jitigetname);
			fengfengge();
		}

		private void checkBox2_MouseHover(object sender, EventArgs e)
		{
			// The tooltip follows the direction checkBox2 currently reads. If its text is 作为下次
			// plus pizhongname, the tip names maozhongname as becoming the next pizhongname;
			// otherwise it describes the reverse.
			if (checkBox2.Text == "作为下次" + Form1denglu.main.pizhongname)
			{
				toolTip3.SetToolTip(checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时　将本次" + Form1denglu.main.maozhongname + "做为下次" + Form1denglu.main.pizhongname);
			}
			else
			{
				toolTip3.SetToolTip(checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时　将本次" + Form1denglu.main.pizhongname + "做为下次" + Form1denglu.main.maozhongname);
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Checking checkBox1 unchecks checkBox2 and checkBox3. Focus then goes to textBox3 if
			// it holds at most one character, or to button4 otherwise.
			if (checkBox1.Checked)
			{
				checkBox2.Checked = false;
				checkBox3.Checked = false;
				if (textBox3.TextLength <= 1)
				{
					textBox3.Focus();
				}
				else
				{
					button4.Focus();
				}
			}
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			try
			{
				// The calculator is started only when no process named calc is running. An
				// existing instance is left as it is.
				Process[] processArray = Process.GetProcessesByName("calc");
				if (processArray.Length <= 0)
				{
					ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(@"C:\WINDOWS\system32\calc.exe"), new StringBuilder(""), new StringBuilder(""), 1);
				}

			}
			catch
			{
			}
		}

		private void comboBox2_KeyUp(object sender, KeyEventArgs e)
		{
			comboBox2.ImeMode = ImeMode.Hangul;

		}

        /// <summary>
        /// Applies the settings of the product in comboBox2. It resets the price label and caption,
        /// reads fangxi, koulv and pinmingdanjia from pinming, and then decides whether the amount
        /// comes from the vehicle-type check or from pinmdanjiashoufei.
        /// </summary>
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
            // The product query runs only if price, volume or deduction handling is enabled.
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
                            // koulv is also copied into textBox2 when qiyongkou2 is "1" and
                            // wulianxiao is not 重量.
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = koulv2;
                            }
                        }
                        // The product's own price is written only while no vehicle-type amount is
                        // active, that is, while chexingjine is 0.
                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia=="2")
                        {
                            textBox4.Text = row[2].ToString();
                        }

                    }

                }
                catch
                {
                    // Any failure resets the volume box to "0", even when volume handling is off.
                    textBox11.Text = "0";
                }
            }

     // Price recomputation needs a non-empty product, chexingjine of 0 and qiyongdanjia "1".
     if ((comboBox2.Text.Trim().Length > 0) && (chexingjine == 0) && (Form1denglu.main.qiyongdanjia == "1"))
            {
                // If chexingjianse is still false after chexingjiance (for example, because
                // chexingxuan was not set), neither branch below runs and the product price is not
                // reloaded.
                if ((Form1denglu.main.qiyongchexing == "1") && (liushuihaol.Text.Length > 0))
                {
                    if (!chexingjianse)
                    {

                        chexingjiance();//品名输入完毕后检测价格是否一致
                    }
                    if (chexingjianse)
                    {
                        // chexingjine is 0 when this block is entered, so the flat amount here is
                        // used only if chexingjiance has just set it.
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
                // This morendanjia override runs last, so it replaces any price that
                // pinmdanjiashoufei loaded just before.
                if ((Form1denglu.main.zhijiedanjia == "0") && (textBox22.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0))
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }
        


		/// <summary>
		/// Clears the current card and its picture, opens Shoudongzhipi to choose a record, loads
		/// it with shuruchehao, and then calls one Form1denglu.main method chosen by qiyongneidao.
		/// Each step has its own try, so a failure in one step does not stop the next.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			try
			{
				DisposeCard();
				lab_kaohao.Text = string.Empty;
				if (pictureBox2.Image != null)
				{
					pictureBox2.Image = null;
					pictureBox2.Visible = false;
				}

			}
			catch
			{
			}

			try
			{
				string jittigetname = "";
				Shoudongzhipi f1 = new Shoudongzhipi("调用");
				f1.ShowDialog(this, ref jittigetname);
				// With qiyongshengfenzimu "1", the first character of the returned text goes to
				// chehaoBox and the rest to textBox3; for example, "X123" splits into "X" and
				// "123". An empty return makes Substring throw, which skips shuruchehao.
				if (Form1denglu.main.qiyongshengfenzimu == "1")
				{
					chehaoBox.Text = jittigetname.Substring(0, 1);
					textBox3.Text = jittigetname.Substring(1);
				}
				else
				{
					textBox3.Text = jittigetname;
				}
				shuruchehao();
			}
			catch
			{
			}
			try
			{
				// Only the values "55", "44" and "33" call a method. Any other value calls none.
				if (Form1denglu.main.qiyongneidao == "55")
				{

					Form1denglu.main.putianlianjie();
				}
				else if (Form1denglu.main.qiyongneidao == "44")
				{

					Form1denglu.main.xinzhongxinchushi();
				}
				else if (Form1denglu.main.qiyongneidao == "33")
				{
					Form1denglu.main.lianjie();
				}
			}
			catch
			{
			}

        }

		/// <summary>
		/// Whenever textBox1 changes, label22 mirrors it. If textBox8 and textBox1 both parse to
		/// positive numbers, label23 is recomputed as textBox8 minus textBox1; for example, 30000
		/// and 12000 give 18000 in kg mode.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (textBox1.Text.Length > 0)
			{
				label22.Text =textBox1.Text;
				// label22 is hidden when qiyongshurupizhong is "1" and shown for any other value.
				if (Form1denglu.main.qiyongshurupizhong == "1")
				{
					label22.Visible = false;
				}
				else
				{
					label22.Visible = true;
				}
				try
				{
					// Empty, zero, negative or non-numeric weights leave label23 and every later
					// step untouched. Parse failures end in the outer catch.
					if (((textBox8.Text.Length > 0) && (double.Parse(textBox8.Text) > 0.0) && ((textBox1.Text.Length > 0) && (double.Parse(textBox1.Text) > 0.0))))
					{
						double num = double.Parse(textBox8.Text) - double.Parse(textBox1.Text);
						if (Form1denglu.main.kgdun == "kg")
						{
							label23.Text = num.ToString();
						}
						else
						{
							// In tonne mode the result is rounded to the configured number of
							// decimals and a trailing ".00" is stripped. For example, 9.00 shows as "9".
							label23.Text = zhongliangwenben(num);
						}

					   // shizhong, shoufeipanduan, fangshu and sunhao all run after label23 is
					   // set, so they read the new net weight. A failure inside shoufeipanduan is
					   // swallowed so the steps after it still run.
					   shizhong(double.Parse(label23.Text));
							try
							{
								shoufeipanduan();
							}
							catch
							{ }

                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            fangshu();
                        }
						sunhao(); 
					}

				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// When shipin is "1" and label44 differs from liushuihaol, calls
		/// Form1denglu.main.zhuatupian for the current record and stores "mao" or "pi" in
		/// maopibangfei.
		/// </summary>
		private void buchongpaishe()
		{
			try
			{
				if (((Form1denglu.main.shipin == "1") && (label44.Text != liushuihaol.Text)))
				{
					string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
					// Only "mz" counts here, unlike the caption logic, which also accepts "mao".
					// When zhuanhuanguo is set, the two weight boxes are swapped and 颠倒置换 is
					// appended to the plate text passed on.
					if (maopi == "mz")
					{
						if (!zhuanhuanguo)
						{
							Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao, textBox8.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "mao";
						}
						else
						{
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

		private void textBox2_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// textBox2 clears a "0" on any click, without the button4/button5 condition that
				// the other boxes use.
				if (textBox2.Text.Trim() == "0")
				{ textBox2.Text = ""; }
			}
			catch
			{
			}
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{
			try
			{
                float outValue;
				// Text that fails float parsing, or that is longer than one character and starts
				// with '.', is cleared. For example, ".5" is cleared while "0.5" stays, and a lone
				// "." also fails parsing.
				if ((!float.TryParse(textBox2.Text, out outValue) || ((textBox2.Text.Trim().Length > 1) && (textBox2.Text[0] == '.'))))
				{
					textBox2.Text = "";
				}
			}
			catch
			{
			}
		}

		private void textBox2_KeyUp(object sender, KeyEventArgs e)
		{
          try
			{
				// shizhong is recomputed on every key release, but only from a positive net
				// weight.
				if (((label23.Text.Trim().Length > 0) && (Convert.ToDouble(label23.Text.Trim()) > 0.0)))
				{
					shizhong(double.Parse(label23.Text));
				}
			}
			catch
			{
			}
			// While button5 is enabled, shoufeipanduan reruns. A net weight of 0 or less then
			// zeroes label38 and the amount, freight and related boxes.
			if (((label23.Text.Trim().Length > 0) && button5.Enabled))
			{
				shoufeipanduan();
				if ((Convert.ToDouble(label23.Text.Trim()) <= 0.0))
				{
					label38.Text = "0";
					textBox9.Text = "0";
					textBox12.Text = "0";
                    textBox7.Text = "0";
                    textBox39.Text = "0";
                    textBox48.Text = "0";
                    textBox51.Text = "0";
				}
			}
		}

		private void comboBox2_KeyDown(object sender, KeyEventArgs e)
		{
			// With pinmingtanchu "1", Enter (key value 13) on non-empty text looks up the product
			// name; with the flag off, Enter only moves focus to button4 if it is enabled, or else
			// to button5.
			if (Form1denglu.main.pinmingtanchu == "1")
			{
				if (e.KeyValue == 13)
				{
					if (comboBox2.Text.Trim().Length > 0)
					{
						try
						{
							// The lookup matches the zhujifu column and writes back pinmingname.
							// If there is no match, the exception is swallowed and the typed text
							// stays, but jiancekehudanjia still runs.
							string sql = "select pinmingname from pinming where zhujifu ='" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
							comboBox2.Text = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString();
							comboBox2.Focus();
							comboBox2.SelectionStart = comboBox2.Text.Trim().Length;
						}
						catch
						{
						}
						jiancekehudanjia("", "");
					}
					else
					{
						if (button4.Enabled)
						{
							button4.Focus();
						}
						else
						{
							button5.Focus();
						}
					}
				}
			}
			else
			{
				if (e.KeyValue == 13)
				{
					if (button4.Enabled)
					{
						button4.Focus();
					}
					else
					{
						button5.Focus();
					}
				}
			}
		}

		private void comboBox3_KeyDown(object sender, KeyEventArgs e)
		{
			// With danweitanchu "1", Enter looks up the danwei row by zhujifu and copies its name
			// and linked columns into the form.
			if (Form1denglu.main.danweitanchu == "1")
			{
				if (e.KeyValue == 13)
				{
					if (comboBox3.Text.Trim().Length > 0)
					{
                        string danweiname = "";
						try
						{
							string sql = "select danweiname,liushui,guige,bei1,bei2,bei3,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei4,bei5 from danwei where zhujifu ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";

							DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
							foreach (DataRow row in table.Rows)
							{
								danweiname = row[0].ToString();
								comboBox3.Text = danweiname;
                                // With qiyongyucunkuan "1", a liushui longer than two characters
                                // hides the price and amount controls when erhao is "44" and the
                                // user name is not 管理员. In every other case they are shown.
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    yucunliushui = row[1].ToString();
                                    if (yucunliushui.Length>2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name!="管理员")
                                    {
                                        textBox22.Visible = false;
                                        textBox4.Visible = false;
                                        label35.Visible = false;
                                        textBox23.Visible = false;
                                        textBox9.Visible = false;
                                        label43.Visible = false;
                                    }
                                    else
                                    {
                                        textBox22.Visible = true;
                                        textBox4.Visible = true;
                                        label35.Visible = true;
                                        textBox23.Visible = true;
                                        textBox9.Visible = true;
                                        label43.Visible = true;
                                    }
                                }
								// Each guanlian flag copies one column into its combo box with
								// underscores removed; for example, "A_B" becomes "AB".
								if (Form1denglu.main.guanlianguige == "1")
								{
									comboBox4.Text = row[2].ToString().Replace("_", "");

								}
								if (Form1denglu.main.guanlianbei1 == "1")
								{
									comboBox5.Text = row[3].ToString().Replace("_", "");

								}
								if (Form1denglu.main.guanlianbei2 == "1")
								{
									comboBox6.Text = row[4].ToString().Replace("_", "");

								}
								if (Form1denglu.main.guanlianbei3 == "1")
								{
									comboBox7.Text = row[5].ToString().Replace("_", "");

								}
								// Checks the pin1/dan1 to pin6/dan6 pairs in order. The first pin
								// equal to the product text sets textBox4 to its dan price and
								// shows 订价 in dark red. No match restores the normal label but
								// leaves textBox4 unchanged. This runs only when chexingjine is 0
								// and a product is entered.
								if (Form1denglu.main.kehuliandanjia == "1" && (chexingjine == 0))
								{
									if (comboBox2.Text.Length > 0)
									{
										if ((comboBox2.Text == row[6].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[7].ToString();
										}
										else if ((comboBox2.Text == row[8].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[9].ToString();
										}
										else if ((comboBox2.Text == row[10].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[11].ToString();
										}
										else if ((comboBox2.Text == row[12].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[13].ToString();
										}
										else if ((comboBox2.Text == row[14].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[15].ToString();
										}
										else if ((comboBox2.Text == row[16].ToString()))
										{
											textBox22.ForeColor = Color.DarkRed;
											textBox22.Text = "订价";
											textBox4.Text = row[17].ToString();
										}
										else
										{
											textBox22.ForeColor = Color.Black;
											textBox22.Text = Form1denglu.main.danjianame;
										}
									}
								}
                                if (Form1denglu.main.guanlianbei4 == "1")
                                {
                                    comboBox8.Text = row[18].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei5 == "1")
                                {
                                    comboBox9.Text = row[19].ToString().Replace("_", "");
                                }
								// Focus returns to comboBox3 with the caret placed after the name.
								comboBox3.Focus();
								comboBox3.SelectionStart = comboBox3.Text.Trim().Length;

							}
						}
						catch
						{
						}
					}
					else
					{
						if (button4.Enabled)
						{
							button4.Focus();
						}
						else
						{
							button5.Focus();
						}
					}
				}
			}
			else
			{
				if (e.KeyValue == 13)
				{
					if (button4.Enabled)
					{
						button4.Focus();
					}
					else
					{
						button5.Focus();
					}
				}
			}
		}

		private void comboBox4_KeyDown(object sender, KeyEventArgs e)
		{
			// With guigetanchu "1", Enter replaces the text with the guige name found by zhujifu
			// and applies yunfeijine and, when qiyongchexing is "1", the jine amount. Unlike
			// chexingjiance, it does not consult chexingxuan.
			if (Form1denglu.main.guigetanchu == "1")
			{
				if (e.KeyValue == 13)
				{
					if (comboBox4.Text.Trim().Length > 0)
					{
                        string mingcheng = "";
						try
						{
							string sql = "select name,yunfeijine,jine from guige where zhujifu ='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

							DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
							foreach (DataRow row in table.Rows)
							{
								mingcheng = row[0].ToString();
								comboBox4.Text = mingcheng;
								if (Form1denglu.main.yunfeixiao == "1")
								{
									// Unlike chexingjiance, freight is taken from the row whenever
									// yunfeixiao is "1", without checking yuanlaiyunfei.
									yunfeijine = Convert.ToDouble(row[1].ToString());
									textBox39.Text = yunfeijine.ToString();
                                    if (yunfeijine > 0)
                                    {
                                        textBox37.Text ="0";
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
								if (Form1denglu.main.qiyongchexing == "1")
								{
									chexingjine = Convert.ToDouble(row[2].ToString());
									label39.Text = chexingjine.ToString();
									// This repeats the amount rule in chexingjiance: a positive
									// jine gives a flat amount and a zero price, and otherwise the
									// price falls back to the customer or product lookup.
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
								}
								comboBox4.Focus();
								comboBox4.SelectionStart = comboBox4.Text.Trim().Length;
							}
							// This runs after the loop, so focus moves to comboBox5 even when no
							// row matched. An exception inside the loop skips it.
							comboBox5.Focus();
						}
						catch
						{
						}
					}
					else
					{
						if (button4.Enabled)
						{
							button4.Focus();
						}
						else
						{
							button5.Focus();
						}
					}
				}
			}
			else
			{
				if (e.KeyValue == 13)
				{
					if (button4.Enabled)
					{
						button4.Focus();
					}
					else
					{
						button5.Focus();
					}
				}
			}
		}

		private void comboBox5_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter with bei1tanchu "1" replaces the text with bei1.name for the matching zhujifu.
			// A failed or empty lookup is swallowed and the typed text stays.
			if (Form1denglu.main.bei1tanchu == "1")
			{
				if (e.KeyValue == 13)
				{
					if (comboBox5.Text.Trim().Length > 0)
					{

						try
						{
							string sql = "select name from bei1 where zhujifu ='" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
							comboBox5.Text = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString();
							comboBox5.Focus();
							comboBox5.SelectionStart = comboBox5.Text.Trim().Length;
						}
						catch
						{

						}


					}
					else
					{
						if (button4.Enabled)
						{
							button4.Focus();
						}
						else
						{
							button5.Focus();
						}
					}
				}
			}
			else
			{
				if (e.KeyValue == 13)
				{
					if (button4.Enabled)
					{
						button4.Focus();
					}
					else
					{
						button5.Focus();
					}
				}
			}
		}

		private void comboBox6_KeyDown(object sender, KeyEventArgs e)
		{
			// Same Enter handling as comboBox5, but against bei2.bei2name and controlled by
			// bei2tanchu.
			if (Form1denglu.main.bei2tanchu == "1")
			{
				if (e.KeyValue == 13)
				{
					if (comboBox6.Text.Trim().Length > 0)
					{

						try
						{
							string sql = "select bei2name from bei2 where zhujifu ='" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
							comboBox6.Text = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString();
							comboBox6.Focus();
							comboBox6.SelectionStart = comboBox6.Text.Trim().Length;
						}
						catch
						{

						}

					}
					else
					{
						if (button4.Enabled)
						{
							button4.Focus();
						}
						else
						{
							button5.Focus();
						}
					}
				}
			}
			else
			{
				if (e.KeyValue == 13)
				{
					if (button4.Enabled)
					{
						button4.Focus();
					}
					else
					{
						button5.Focus();
					}
				}
			}
		}
    }
}
