/*
 * Saves one hand-entered weighing record from this form's controls and from settings held on
 * Form1denglu.main. yuzhipizhongbaocun first converts entries to kilograms when the unit is tons.
 * It can then count and sum matching completed rows in chengzhong to get running totals that
 * include this record. Next it inserts the record into chengzhong on the main.SQL connection. Only
 * after that insert succeeds does it rewrite the emp table on main.strDSNbendi with the same
 * values, and only after that update succeeds does it lock the inputs; zhuanyi doubles quotes in
 * the text values spliced into both statements.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class Shougongludan : ImeForm
	{
		/// <summary>
		/// The stages run in order: optional totals, the guard on textBox8, the insert, the emp
		/// update, then the lock. A failed insert stops the update and the lock, and a failed
		/// update stops the lock. A failed totals step does not stop the save; it only leaves the
		/// totals at zero.
		/// </summary>
		private void yuzhipizhongbaocun()
		{
			// The ton case scales the textBox2 entry by 1000, so 2.5 becomes 2500. This parse sits
			// outside any try, so a non-numeric textBox2 throws to the caller; num is later stored
			// as lingkou2 in chengzhong.
			double num = 0.0;
			if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
			{
				num = double.Parse(this.textBox2.Text.Trim()) * 1000.0;
			}
			else
			{
				num = double.Parse(this.textBox2.Text.Trim());
			}
			//判断时间段大小
			DateTime dateTime = this.dateTimePicker1.Value;
			DateTime dateTime2 = dateTime.Date;
			// The date part of dateTimePicker1 is joined with the time text of dateTimePicker5,
			// and picker2 with picker3 likewise, so the time pickers' display text must parse back
			// as a time.
			DateTime value = System.DateTime.Parse(dateTime2.ToString("yyyy-MM-dd ") + this.dateTimePicker5.Text.Trim());
			dateTime = this.dateTimePicker2.Value;
			dateTime2 = dateTime.Date;
			DateTime value2 = DateTime.Parse(dateTime2.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim());
			// dateTime3 is the later of the two stamps, with a tie giving value2, which is equal
			// anyway; it becomes riqi in both tables.
			DateTime dateTime3 = (!(value > value2)) ? value2 : value;
			string text = DateTime.Now.ToString("yyyy-MM-dd");
			// text is today's date unless liushuiguize is dangri, in which case it is rebuilt from
			// nianl, yuel and ril joined by hyphens; it is stored as shijiliushui.
			if (Form1denglu.main.liushuiguize == "dangri")
			{
				text = this.nianl.Text + "-" + this.yuel.Text + "-" + this.ril.Text;
			}
			// chanshengliushuihao runs before liushuihaol, zidingliushui and jinxiaoneil are read
			// further down.
			this.chanshengliushuihao();
			// chehaoBox and textBox3 are joined with no separator; this joined value is the chehao
			// stored in both tables and the one matched when totals group by chehao.
			string text2 = this.chehaoBox.Text + this.textBox3.Text;
			// These are the running count, fangliang total, shizhong total and feiyong total. They
			// stay 0 whenever accumulation is off or skipped, and are still written to leijicheci,
			// leijifang, leijizhong and leijijine.
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			// Totals are computed only when qiyongtongji is 1 and textBox8 holds a positive
			// number; this parse is outside any try, so non-numeric text there throws to the
			// caller.
			if (Form1denglu.main.qiyongtongji == "1" && this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0.0)
			{
				// When the chosen group field is empty the operator is warned and the totals are
				// skipped, but the save below still goes ahead with zero totals.
				if (Form1denglu.main.tongjifangshi == "pinming" && this.comboBox4.Text.Trim().Length == 0)
				{
					MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
				}
				else if (Form1denglu.main.tongjifangshi == "danwei" && this.comboBox5.Text.Trim().Length == 0)
				{
					MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
				}
				else if (Form1denglu.main.tongjifangshi == "guige" && this.comboBox6.Text.Trim().Length == 0)
				{
					MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
				}
				else if (Form1denglu.main.tongjifangshi == "bei1" && this.comboBox7.Text.Trim().Length == 0)
				{
					MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
				}
				else if (Form1denglu.main.tongjifangshi == "bei2" && this.comboBox8.Text.Trim().Length == 0)
				{
					MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
				}
				else
				{
					try
					{
						try
						{
							// An aggregate with no GROUP BY returns exactly one row, holding the
							// count and three sums.
							string text3 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
							// Earlier records count when jingzhong > 0 if suodingmaopi is 1,
							// otherwise when wancheng is '1'; the insert below always writes
							// wancheng '1'.
							if (Form1denglu.main.suodingmaopi == "1")
							{
								text3 += " jingzhong > 0 ";
							}
							else
							{
								text3 += " wancheng='1' ";
							}
							// Only the one column named by tongjifangshi is filtered on; an
							// unmatched value adds no group filter and sums over every row that
							// passes the other conditions.
							if (Form1denglu.main.tongjifangshi == "pinming")
							{
								text3 = text3 + "and pinming = '" + this.comboBox4.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "danwei")
							{
								text3 = text3 + "and danwei = '" + this.comboBox5.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "guige")
							{
								text3 = text3 + "and guige = '" + this.comboBox6.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "bei1")
							{
								text3 = text3 + "and bei1 = '" + this.comboBox7.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "bei2")
							{
								text3 = text3 + "and bei2 = '" + this.comboBox8.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "chehao")
							{
								text3 = text3 + "and chehao = '" + text2.Replace("'", "''") + "' ";
							}
							// dangriziduan is appended raw after "and", so it must be a complete
							// condition on its own.
							text3 = text3 + "and " + Form1denglu.main.dangriziduan;
							System.Data.DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, text3);
							foreach (System.Data.DataRow dataRow in dataTable.Rows)
							{
								// Count plus one includes the record being saved, so 4 earlier
								// rows give 5.
								num2 = double.Parse(dataRow[0].ToString()) + 1.0;
								// Stored weights are kilograms, so in ton mode the current weight
								// is scaled before adding: a sum of 12000 plus textBox8 at 3.5
								// gives 15500. qiyonglingkou other than 0 takes textBox9 instead
								// of textBox8.
								if (Form1denglu.main.kgdun == "kg")
								{
									if (Form1denglu.main.qiyonglingkou == "0")
									{
										num4 = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox8.Text.ToString());
									}
									else
									{
										num4 = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox9.Text.ToString());
									}
								}
								else if (Form1denglu.main.qiyonglingkou == "0")
								{
									num4 = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox8.Text.ToString()) * 1000.0;
								}
								else
								{
									num4 = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox9.Text.ToString()) * 1000.0;
								}
								// The fangliang and feiyong sums are added without unit scaling.
								num3 = double.Parse(dataRow[2].ToString()) + double.Parse(this.textBox34.Text.ToString());
								num5 = double.Parse(dataRow[3].ToString()) + double.Parse(this.textBox13.Text.ToString());
							}
						}
						catch
						{
							try
							{
								// For a first record the count is 0, so num2 is 1 but the SUM
								// columns come back empty and the parse throws; this fallback then
								// uses only the current record's values. If the query itself
								// failed, num2 is still 0 and all totals stay 0.
								if (num2 == 1.0)
								{
									num2 = 1.0;
									try
									{
										if (Form1denglu.main.qiyonglingkou == "0")
										{
											if (Form1denglu.main.kgdun == "kg")
											{
												num4 = double.Parse(this.textBox8.Text.ToString());
											}
											else
											{
												num4 = double.Parse(this.textBox8.Text.ToString()) * 1000.0;
											}
										}
										else if (Form1denglu.main.kgdun == "kg")
										{
											num4 = double.Parse(this.textBox9.Text.ToString());
										}
										else
										{
											num4 = double.Parse(this.textBox9.Text.ToString()) * 1000.0;
										}
									}
									catch
									{
									}
									num3 = double.Parse(this.textBox34.Text.ToString());
									num5 = double.Parse(this.textBox13.Text.ToString());
								}
							}
							catch
							{
							}
						}
						try
						{
							// jinxiaoneil is regenerated from num2 only under suodingmaopi 1.
							// Style 1 gives today's date then the count padded to 4 digits. Style
							// 3 gives liushuihaol with hyphens and " 00" removed, then " #" and 3
							// digits. Any other style gives the count alone, so num2 of 5 gives
							// 0005.
							if (Form1denglu.main.suodingmaopi == "1")
							{
								if (Form1denglu.main.liushuiyangshi == "1")
								{
									this.jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + num2.ToString().PadLeft(4, '0');
								}
								else if (Form1denglu.main.liushuiyangshi == "3")
								{
									this.jinxiaoneil.Text = this.liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + num2.ToString().PadLeft(3, '0');
								}
								else
								{
									this.jinxiaoneil.Text = num2.ToString().PadLeft(4, '0');
								}
							}
						}
						catch
						{
						}
					}
					catch
					{
					}
				}
			}
			try
			{
				// Everything below is inside one try. Any parse failure before the insert ends
				// with the failure message, and nothing is written.
				if (this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0.0)
				{
					this.diaoquchuliyucun();
					// Values match this column list by position only, so the three concatenations
					// that follow must keep exactly this order; hetongyue, for example, lands in
					// shuifenkouzhong.
					string text4 = "INSERT INTO chengzhong(kahao,beiyongjine,zhenghao,tiaoma,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,yucunliushui,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,feiyong2,danjia,bei1,guige,bei2,jinedaxie,fahuoyuan,zhuangtai)values( ";
					object obj = text4;
					// Numeric fields go through double.Parse, so a non-numeric entry throws before
					// anything is written; text fields go through zhuanyi. The literal '_' fills
					// jiesuan.
					text4 = string.Concat(new object[]
					{
						obj,
						"'",
						zhuanyi(this.kahaoSS),
						"','",
						this.chalv.ToString("f2"),
						"','",
						zhuanyi(this.textBox3.Text.Trim()),
						"','",
						zhuanyi(this.tiaomacode),
						"','",
						zhuanyi(text),
						"','",
						zhuanyi(this.jinxiaoneil.Text.Trim()),
						"','",
						zhuanyi(this.comboBox12.Text.Trim()),
						"','",
						zhuanyi(this.comboBox13.Text.Trim()),
						"','",
						zhuanyi(this.comboBox14.Text.Trim()),
						"','",
						double.Parse(this.textBox43.Text.Trim()),
						"','",
						double.Parse(this.textBox48.Text.Trim()),
						"','",
						double.Parse(this.textBox49.Text.Trim()),
						"','",
						JinDaxie.ConvertSum(this.textBox49.Text.Trim()),
						"','",
						double.Parse(this.textBox46.Text.Trim()),
						"','",
						double.Parse(this.textBox53.Text.Trim()),
						"','_','",
						zhuanyi(this.yucunliushui),
						"','",
						zhuanyi(this.comboBox9.Text),
						"','",
						zhuanyi(this.comboBox10.Text),
						"','",
						zhuanyi(this.comboBox11.Text),
						"','",
						zhuanyi(this.zidingliushui.Text),
						"','",
						zhuanyi(Form1denglu.main.diqu),
						"','",
						zhuanyi(Form1denglu.main.quhao),
						"','",
						zhuanyi(Form1denglu.main.gongsi),
						"','",
						zhuanyi(this.pzyichang),
						"','",
						zhuanyi(this.ycxinxi),
						"',"
					});
					// In ton mode textBox11, 35, 6, 7, 8 and 9 are multiplied by 1000, so
					// chengzhong holds kilograms, matching num and num4 above. fangliang and
					// feiyong are not scaled.
					if (Form1denglu.main.kgdun == "kg")
					{
						object obj2 = text4;
						text4 = string.Concat(new object[]
						{
							obj2,
							"'",
							this.hetongyue,
							"','",
							double.Parse(this.textBox11.Text.ToString().Trim()),
							"','",
							double.Parse(this.textBox35.Text.ToString().Trim()),
							"','",
							num2,
							"','",
							num3,
							"','",
							num4,
							"','",
							num5,
							"','",
							num,
							"','",
							zhuanyi(this.liushuihaol.Text.Trim()),
							"','",
							zhuanyi(text2.Trim()),
							"','",
							zhuanyi(this.comboBox4.Text.Trim()),
							"','",
							zhuanyi(this.comboBox5.Text.Trim()),
							"','",
							double.Parse(this.textBox6.Text.Trim()),
							"','",
							double.Parse(this.textBox7.Text.Trim()),
							"','",
							double.Parse(this.textBox8.Text.Trim()),
							"','",
							zhuanyi(this.comboBox1.Text.Trim()),
							"','",
							zhuanyi(this.comboBox2.Text.Trim()),
							"','",
							this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "),
							zhuanyi(this.dateTimePicker5.Text.Trim()),
							"','",
							this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "),
							zhuanyi(this.dateTimePicker3.Text.Trim()),
							"','",
							dateTime3.ToString("yyyy-MM-dd HH:mm:ss"),
							"','",
							zhuanyi(this.label25.Text.Trim()),
							"','",
							zhuanyi(this.textBox32.Text.Trim()),
							"','",
							zhuanyi(this.textBox34.Text.Trim()),
							"','",
							double.Parse(this.textBox13.Text.Trim()),
							"','1','",
							zhuanyi(this.zhongliang),
							"','",
							zhuanyi(this.shijikouliang),
							"','",
							zhuanyi(this.comboBox3.Text.Trim()),
							"','",
							zhuanyi(this.textBox5.Text.Trim()),
							"','",
							double.Parse(this.textBox9.Text.Trim()),
							"'"
						});
					}
					else
					{
						object obj3 = text4;
						text4 = string.Concat(new object[]
						{
							obj3,
							"'",
							this.hetongyue,
							"','",
							double.Parse(this.textBox11.Text.ToString().Trim()) * 1000.0,
							"','",
							double.Parse(this.textBox35.Text.ToString().Trim()) * 1000.0,
							"','",
							num2,
							"','",
							num3,
							"','",
							num4,
							"','",
							num5,
							"','",
							num,
							"','",
							zhuanyi(this.liushuihaol.Text.Trim()),
							"','",
							zhuanyi(text2.Trim()),
							"','",
							zhuanyi(this.comboBox4.Text.Trim()),
							"','",
							zhuanyi(this.comboBox5.Text.Trim()),
							"','",
							double.Parse(this.textBox6.Text.Trim()) * 1000.0,
							"','",
							double.Parse(this.textBox7.Text.Trim()) * 1000.0,
							"','",
							double.Parse(this.textBox8.Text.Trim()) * 1000.0,
							"','",
							zhuanyi(this.comboBox1.Text.Trim()),
							"','",
							zhuanyi(this.comboBox2.Text.Trim()),
							"','",
							this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "),
							zhuanyi(this.dateTimePicker5.Text.Trim()),
							"','",
							this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "),
							zhuanyi(this.dateTimePicker3.Text.Trim()),
							"','",
							dateTime3.ToString("yyyy-MM-dd HH:mm:ss"),
							"','",
							zhuanyi(this.label25.Text.Trim()),
							"','",
							zhuanyi(this.textBox32.Text.Trim()),
							"','",
							zhuanyi(this.textBox34.Text.Trim()),
							"','",
							double.Parse(this.textBox13.Text.Trim()),
							"','1','",
							zhuanyi(this.zhongliang),
							"','",
							zhuanyi(this.shijikouliang),
							"','",
							zhuanyi(this.comboBox3.Text.Trim()),
							"','",
							zhuanyi(this.textBox5.Text.Trim()),
							"','",
							double.Parse(this.textBox9.Text.Trim()) * 1000.0,
							"'"
						});
					}
					// The tail fills feiyong2 through zhuangtai and closes the VALUES list;
					// fahuoyuan comes from getzhibanliushui.
					object obj4 = text4;
					text4 = string.Concat(new object[]
					{
						obj4,
						" ,'",
						double.Parse(this.label21.Text.Trim()),
						"','",
						zhuanyi(this.textBox10.Text.Trim()),
						"','",
						zhuanyi(this.comboBox7.Text.Trim()),
						"','",
						zhuanyi(this.comboBox6.Text.Trim()),
						"','",
						zhuanyi(this.comboBox8.Text.Trim()),
						"','",
						JinDaxie.ConvertSum(this.textBox13.Text.Trim()),
						"','",
						zhuanyi(Form1denglu.main.getzhibanliushui()),
						"','手工录单')"
					});
					try
					{
						// If the insert fails, the operator is told and the emp update is not run.
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, text4);
					}
					catch (Exception ex)
					{
						MessageBox.Show("保存失败：" + ex.Message);
						return;
					}
					// num6 becomes dayincishu in emp; the dayincishu field itself is not changed
					// here.
					double num6 = this.dayincishu + 1.0;
					// The UPDATE has no WHERE clause, so its assignments apply to every row of
					// emp. Each fragment appended before the dayincishu part must end in a comma,
					// and each fragment after it must start with one.
					string text5 = "UPDATE emp set ";
					// One specific chehaoBox value replaces guigename with a fixed label; any
					// other value copies main.guigename.
					if (this.chehaoBox.Text == "牛")
					{
						text5 += "guigename = '数量',";
					}
					else
					{
						text5 = text5 + "guigename='" + zhuanyi(Form1denglu.main.guigename) + "',";
					}
					text5 += "shijiliushui='" + zhuanyi(text) + "',bangfeiname='" + zhuanyi(Form1denglu.main.bangfeiname) + "',danweiname='" + zhuanyi(Form1denglu.main.danweiname) + "',dianhua='" + zhuanyi(Form1denglu.main.dianhua) + "',dibuwenzi='" + zhuanyi(Form1denglu.main.dibuwenzi) + "',jianbang='" + zhuanyi(Form1denglu.main.jianbang) + "',baoguan='" + zhuanyi(Form1denglu.main.baoguan) + "',siji='" + zhuanyi(Form1denglu.main.siji) + "',yilian='" + zhuanyi(Form1denglu.main.yilian) + "',erlian='" + zhuanyi(Form1denglu.main.erlian) + "',sanlian='" + zhuanyi(Form1denglu.main.sanlian) + "',silian='" + zhuanyi(Form1denglu.main.silian) + "',wulian='" + zhuanyi(Form1denglu.main.wulian) + "',";
					text5 += "jinxiaoliushui='" + zhuanyi(this.jinxiaoneil.Text.Trim()) + "',jiesuan=' ',leixing='" + zhuanyi(this.comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(this.comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(this.comboBox14.Text.Trim()) + "',";
					// When gongshikouzhong equals the fixed literal, kouliangname comes from
					// comboBox3; otherwise it comes from main.kouliangname.
					if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
					{
						text5 = text5 + "kouliangname = '" + zhuanyi(this.comboBox3.Text) + "',";
					}
					else
					{
						text5 = text5 + "kouliangname = '" + zhuanyi(Form1denglu.main.kouliangname) + "',";
					}
					text5 += "bei3 = '" + zhuanyi(this.comboBox9.Text) + "',bei4 = '" + zhuanyi(this.comboBox10.Text) + "',bei5 = '" + zhuanyi(this.comboBox11.Text) + "',";
					object obj5 = text5;
					text5 = string.Concat(new object[]
					{
						obj5,
						"leijicheci='",
						num2,
						"',leijifang='",
						num3,
						"',leijizhong='",
						num4,
						"',leijijine='",
						num5,
						"',"
					});
					text5 += "zidingliushui ='" + zhuanyi(this.zidingliushui.Text) + "',diqu = '" + zhuanyi(Form1denglu.main.diqu) + "',quhao = '" + zhuanyi(Form1denglu.main.quhao) + "',gongsi = '" + zhuanyi(Form1denglu.main.gongsi) + "',yichangxinxi = '" + zhuanyi(this.ycxinxi) + "',";
					try
					{
						// emp receives the raw text as typed, not scaled: in ton mode a textBox6
						// of 12.5 is stored as 12500 in chengzhong but as 12.5 in maozhong here.
						// Only blank or exactly "0" is written as a single space, so "0.0" is
						// still written as typed.
						if (this.textBox11.Text.Trim().Length != 0 && !(this.textBox11.Text.Trim() == "0"))
						{
							text5 = text5 + "yuanfa='" + zhuanyi(this.textBox11.Text) + "',";
						}
						else
						{
							text5 += "yuanfa=' ',";
						}
						if (this.textBox35.Text.Trim().Length != 0 && !(this.textBox35.Text.Trim() == "0"))
						{
							text5 = text5 + "sunhao='" + zhuanyi(this.textBox35.Text) + "',";
						}
						else
						{
							text5 += "sunhao=' ',";
						}
						// When yucunliushui is longer than 2 characters and erhao is 44, all four
						// price columns are blanked whatever the boxes hold.
						if (this.yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
						{
							text5 += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
						}
						else
						{
							if (this.textBox10.Text.Trim().Length != 0 && !(this.textBox10.Text.Trim() == "0"))
							{
								text5 = text5 + "danjia='" + zhuanyi(this.textBox10.Text) + "',";
							}
							else
							{
								text5 += "danjia=' ',";
							}
							// feiyong takes the parsed number and jinedaxie its ConvertSum text;
							// textBox13 was already parsed for the insert, so this parse does not
							// fail here.
							if (this.textBox13.Text.Trim().Length != 0 && !(this.textBox13.Text.Trim() == "0"))
							{
								object obj6 = text5;
								text5 = string.Concat(new object[]
								{
									obj6,
									"jinedaxie='",
									JinDaxie.ConvertSum(this.textBox13.Text.Trim()),
									"',feiyong='",
									double.Parse(this.textBox13.Text.Trim()),
									"',"
								});
							}
							else
							{
								text5 += "jinedaxie=' ',feiyong=' ',";
							}
							if (this.label21.Text.Trim().Length != 0 && !(this.label21.Text.Trim() == "0"))
							{
								text5 = text5 + "feiyong2='" + zhuanyi(this.label21.Text.Trim()) + "',";
							}
							else
							{
								text5 += "feiyong2=' ',";
							}
						}
						if (this.textBox43.Text.Trim().Length != 0 && !(this.textBox43.Text.Trim() == "0"))
						{
							text5 = text5 + "yunfeidanjia='" + zhuanyi(this.textBox43.Text.Trim()) + "',";
						}
						else
						{
							text5 += "yunfeidanjia=' ',";
						}
						// The three freight columns are filled or blanked together, keyed only on
						// textBox49.
						if (this.textBox49.Text.Trim().Length != 0 && !(this.textBox49.Text.Trim() == "0"))
						{
							string obj7 = text5;
							text5 = string.Concat(new string[]
							{
								obj7,
								"yingjieyunfei='",
								zhuanyi(this.textBox48.Text.Trim()),
								"',yunfeijine='",
								zhuanyi(this.textBox49.Text.Trim()),
								"',yunfeidaxie='",
								JinDaxie.ConvertSum(this.textBox49.Text.Trim()),
								"',"
							});
						}
						else
						{
							text5 += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
						}
						if (this.textBox2.Text.Trim().Length != 0 && !(this.textBox2.Text.Trim() == "0"))
						{
							text5 = text5 + "lingkou2='" + zhuanyi(this.textBox2.Text.Trim()) + "',";
						}
						else
						{
							text5 += "lingkou2=' ',";
						}
						if (this.textBox32.Text.Trim().Length != 0 && !(this.textBox32.Text.Trim() == "0"))
						{
							text5 = text5 + "zhefangxishu='" + zhuanyi(this.textBox32.Text.Trim()) + "',";
						}
						else
						{
							text5 += "zhefangxishu=' ',";
						}
						if (this.textBox34.Text.Trim().Length != 0 && !(this.textBox34.Text.Trim() == "0"))
						{
							text5 = text5 + "fangliang='" + zhuanyi(this.textBox34.Text.Trim()) + "',";
						}
						else
						{
							text5 += "fangliang=' ',";
						}
						if (this.textBox6.Text.Trim().Length != 0 && !(this.textBox6.Text.Trim() == "0"))
						{
							text5 = text5 + "maozhong='" + zhuanyi(this.textBox6.Text.ToString().Trim()) + "',";
						}
						else
						{
							text5 += "maozhong=' ',";
						}
						if (this.textBox7.Text.Trim().Length != 0 && !(this.textBox7.Text.Trim() == "0"))
						{
							text5 = text5 + "pizhong='" + zhuanyi(this.textBox7.Text.ToString().Trim()) + "',";
						}
						else
						{
							text5 += "pizhong=' ',";
						}
						// daxie follows jingzhong, so label25 is copied only when textBox8 is set.
						if (this.textBox8.Text.Trim().Length != 0 && !(this.textBox8.Text.Trim() == "0"))
						{
							text5 += "jingzhong='" + zhuanyi(this.textBox8.Text.ToString().Trim()) + "',daxie='" + zhuanyi(this.label25.Text.Trim()) + "',";
						}
						else
						{
							text5 += "jingzhong=' ',daxie=' ',";
						}
						if (this.textBox9.Text.Trim().Length != 0 && !(this.textBox9.Text.Trim() == "0"))
						{
							text5 = text5 + "shizhong='" + zhuanyi(this.textBox9.Text.Trim()) + "',";
						}
						else
						{
							text5 += "shizhong=' ',";
						}
						if (this.textBox5.Text.Trim().Length != 0 && !(this.textBox5.Text.Trim() == "0"))
						{
							text5 = text5 + "lingkou='" + zhuanyi(this.textBox5.Text.Trim()) + "',";
						}
						else
						{
							text5 += "lingkou=' ',";
						}
						if (this.shijikouliang.Trim().Length != 0 && !(this.shijikouliang.Trim() == "0"))
						{
							text5 = text5 + "shijikouliang='" + zhuanyi(this.shijikouliang) + "',";
						}
						else
						{
							text5 += "shijikouliang=' ',";
						}
						if (this.textBox53.Text.Trim().Length != 0 && !(this.textBox53.Text.Trim() == "0"))
						{
							text5 = text5 + "kouhuokuan='" + zhuanyi(this.textBox53.Text.Trim()) + "',";
						}
						else
						{
							text5 += "kouhuokuan=' ',";
						}
						if (this.textBox46.Text.Trim().Length != 0 && !(this.textBox46.Text.Trim() == "0"))
						{
							text5 = text5 + "kouyunfei='" + zhuanyi(this.textBox46.Text.Trim()) + "',";
						}
						else
						{
							text5 += "kouyunfei=' ',";
						}
						// A zero hetongyue is blanked; otherwise its default ToString form is
						// stored.
						if (this.hetongyue == 0.0)
						{
							text5 += "hetongyue=' ',";
						}
						else
						{
							text5 = text5 + "hetongyue='" + this.hetongyue.ToString() + "',";
						}
					}
					catch
					{
					}
					// Exactly one of noduan and nochang gets the No: label and the other a space.
					// Under suodingmaopi 0 the number comes from liushuihaol when liushuiguize is
					// riqi and from zidingliushui otherwise. It is cut at the index kongge returns
					// only for style 0. Other suodingmaopi values use jinxiaoneil, and styles 1
					// and 3 put the label in nochang.
					if (Form1denglu.main.suodingmaopi == "0")
					{
						if (Form1denglu.main.liushuiyangshi == "0")
						{
							if (Form1denglu.main.liushuiguize == "riqi")
							{
								text5 = text5 + "noduan='No:',nochang = ' ',liushuihao='" + zhuanyi(this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text))) + "',";
							}
							else
							{
								text5 = text5 + "noduan='No:',nochang = ' ',liushuihao='" + zhuanyi(this.zidingliushui.Text.Substring(this.kongge(this.zidingliushui.Text))) + "',";
							}
						}
						else if (Form1denglu.main.liushuiguize == "riqi")
						{
							text5 = text5 + "noduan=' ',nochang = 'No:',liushuihao='" + zhuanyi(this.liushuihaol.Text) + "',";
						}
						else
						{
							text5 = text5 + "noduan=' ',nochang = 'No:',liushuihao='" + zhuanyi(this.zidingliushui.Text) + "',";
						}
					}
					else if (Form1denglu.main.liushuiyangshi == "1")
					{
						text5 = text5 + "noduan=' ',nochang = 'No:',liushuihao='" + zhuanyi(this.jinxiaoneil.Text) + "',";
					}
					else if (Form1denglu.main.liushuiyangshi == "3")
					{
						text5 = text5 + "noduan=' ',nochang = 'No:',liushuihao='" + zhuanyi(this.jinxiaoneil.Text) + "',";
					}
					else
					{
						text5 = text5 + "noduan='No:',nochang = ' ',liushuihao='" + zhuanyi(this.jinxiaoneil.Text) + "',";
					}
					obj = text5;
					// maozhongshijian and pizhongshijian are built the same way as in the insert,
					// so both tables agree; this fragment ends without a comma.
					text5 = string.Concat(new object[]
					{
						obj,
						"dayincishu='",
						num6,
						"',kgdun='",
						zhuanyi(Form1denglu.main.kgdun),
						"',chehao='",
						zhuanyi(text2.Trim()),
						"',pinming='",
						zhuanyi(this.comboBox4.Text.Trim()),
						"',danwei='",
						zhuanyi(this.comboBox5.Text.Trim()),
						"',maozhongsibang='",
						zhuanyi(this.comboBox1.Text.Trim()),
						"',pizhongsibang='",
						zhuanyi(this.comboBox2.Text.Trim()),
						"',maozhongshijian='",
						this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "),
						zhuanyi(this.dateTimePicker5.Text.Trim()),
						"',pizhongshijian='",
						this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "),
						zhuanyi(this.dateTimePicker3.Text.Trim()),
						"',riqi='",
						dateTime3.ToString("yyyy-MM-dd HH:mm:ss"),
						"',gongsiname='",
						zhuanyi(Form1denglu.main.gongsiname),
						"',zhongliang='",
						zhuanyi(this.zhongliang),
						"',lingkoupinming='",
						zhuanyi(this.comboBox3.Text.Trim()),
						"'"
					});
					try
					{
						// These parse the pickers' display text, unlike the Value-based stamps
						// above. The earlier stamp becomes ruchangshijian and the later
						// chuchangshijian, so picker1 at 10:30 and picker2 at 08:15 give 08:15 in
						// and 10:30 out. If either parse fails, both columns are skipped and the
						// statement stays valid.
						DateTime dateTime4 = System.DateTime.Parse(this.dateTimePicker1.Text + " " + this.dateTimePicker5.Text);
						DateTime d = System.DateTime.Parse(this.dateTimePicker2.Text + " " + this.dateTimePicker3.Text);
						if (dateTime4 > d)
						{
							text5 += ",ruchangshijian='" + zhuanyi(this.dateTimePicker2.Text) + " " + zhuanyi(this.dateTimePicker3.Text) + "',chuchangshijian='" + zhuanyi(this.dateTimePicker1.Text) + " " + zhuanyi(this.dateTimePicker5.Text) + "'";
						}
						else
						{
							text5 += ",ruchangshijian='" + zhuanyi(this.dateTimePicker1.Text) + " " + zhuanyi(this.dateTimePicker5.Text) + "',chuchangshijian='" + zhuanyi(this.dateTimePicker2.Text) + " " + zhuanyi(this.dateTimePicker3.Text) + "'";
						}
					}
					catch
					{
					}
					// This is the last fragment, so it takes no trailing comma.
					text5 += ",bei1='" + zhuanyi(this.comboBox7.Text.Trim()) + "',guige='" + zhuanyi(this.comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(this.comboBox8.Text.Trim()) + "'";
					try
					{
						// This runs on strDSNbendi, a separate connection string from the insert's
						// main.SQL, so the two writes are not one transaction.
						AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, text5);
						// Fields are locked only if the update succeeds. On failure save is
						// disabled, as the ticket is already stored, and the operator is told.
						Form1denglu.main.maopibangfei = "mao";
						// Every entry that fed the saved values is locked. textBox46, 43, 53, 49,
						// 48 and 51 become read-only but keep their current colour, while the rest
						// are also painted white.
						this.comboBox14.Enabled = false;
						this.comboBox13.Enabled = false;
						this.comboBox1.Enabled = false;
						this.comboBox2.Enabled = false;
						this.textBox46.ReadOnly = true;
						this.textBox43.ReadOnly = true;
						this.textBox53.ReadOnly = true;
						this.textBox49.ReadOnly = true;
						this.textBox48.ReadOnly = true;
						this.textBox51.ReadOnly = true;
						this.textBox2.ReadOnly = true;
						this.textBox6.ReadOnly = true;
						this.textBox7.ReadOnly = true;
						this.textBox8.ReadOnly = true;
						this.textBox9.ReadOnly = true;
						this.textBox5.ReadOnly = true;
						this.textBox11.ReadOnly = true;
						this.textBox10.ReadOnly = true;
						this.textBox13.ReadOnly = true;
						this.textBox32.ReadOnly = true;
						this.textBox34.ReadOnly = true;
						this.textBox35.ReadOnly = true;
						this.textBox2.BackColor = System.Drawing.Color.White;
						this.textBox6.BackColor = System.Drawing.Color.White;
						this.textBox7.BackColor = System.Drawing.Color.White;
						this.textBox8.BackColor = System.Drawing.Color.White;
						this.textBox9.BackColor = System.Drawing.Color.White;
						this.textBox5.BackColor = System.Drawing.Color.White;
						this.textBox11.BackColor = System.Drawing.Color.White;
						this.textBox10.BackColor = System.Drawing.Color.White;
						this.textBox13.BackColor = System.Drawing.Color.White;
						this.textBox32.BackColor = System.Drawing.Color.White;
						this.textBox34.BackColor = System.Drawing.Color.White;
						this.textBox35.BackColor = System.Drawing.Color.White;
						// button5 ends disabled after either outcome of the update, while button6
						// is enabled and highlighted only on success.
						this.button5.BackColor = System.Drawing.Color.Transparent;
						this.button5.Enabled = false;
						this.button6.Enabled = true;
						this.button6.BackColor = System.Drawing.Color.PaleGreen;
					}
					catch (Exception ex)
					{
						this.button5.Enabled = false;
						MessageBox.Show("磅单已保存，但打印模板更新失败：" + ex.Message);
					}
				}
				else
				{
					// A zero, blank or negative net weight ends here with a prompt for the gross
					// weight. A non-numeric one throws and is reported.
					MessageBox.Show("该车预置了" + Form1denglu.main.pizhongname + ",只输入" + Form1denglu.main.maozhongname + "即可出单!");
				}
			}
			catch (Exception ex)
			{
				// This catches anything thrown outside the inner try blocks. If the insert had
				// already run, its row stays.
				MessageBox.Show("保存失败：" + ex.Message);
			}
		}

		private static string zhuanyi(object value)
		{
			// Convert.ToString turns null into an empty string and numbers into their
			// current-culture text, and each single quote is doubled, so a'b becomes a''b.
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}
