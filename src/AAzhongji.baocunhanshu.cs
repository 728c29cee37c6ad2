/*
 * Saves one weighing from the form into the chengzhong table and mirrors it into the emp table
 * through a second connection string. baocunhanshu branches on label23. When it has text, it
 * updates the row matching liushuihaol or inserts a new one. When it is empty, it records a first
 * reading on the mz or pz path and handles same-plate rows according to chongfu, sometimes by
 * resetting maoi or pii and calling itself again. Almost every choice reads string switches on the
 * shared Form1denglu.main, and several are written back. It also copies camera pictures from
 * linshi to zhuapai folders and, once button5 is disabled, locks inputs and runs follow-up steps.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;
namespace JALBELIO;
public partial class AAzhongji : ImeForm
{
	/// <summary>
	/// Reads everything from the form's controls and fields rather than from parameters. It returns
	/// before writing anything when the Linshikatishi dialog answers "0" or the bei6jin "11"
	/// balance check fails, and without saving the reading when chongfu is "4" on the first-reading
	/// path. Those returns leave the method entirely, so the trailing shijianqidian reset and
	/// clean-up are skipped too. An exception in the main body is shown as a 保存失败 message, and the
	/// trailing steps then still run.
	/// </summary>
	private void baocunhanshu()
	{
		try
		{
			// Raised before any other work, so it is set even when the save later aborts or
			// throws; nothing in this method resets it.
			Form1denglu.main.youcaozuo = true;
			// Full plate text used for every chehao column and for the chehao accumulation filter,
			// e.g. chehaoBox "A" and textBox3 " 12345 " give "A12345". Other places use textBox3
			// alone, such as zhenghao and the maozhs and pizhs entries, so the two parts stay
			// separate.
			string chehaoQuan = chehaoBox.Text.Trim() + textBox3.Text.Trim();
			// An empty textBox2 would make double.Parse throw on the lingkou2Zhi line below, so it
			// is defaulted to "0" first.
			if (textBox2.Text.Trim().Length == 0)
			{
				textBox2.Text = "0";
			}
			// Caps ycxinxi before it is concatenated into several statements. Anything over 238
			// characters is cut to its first 230, so a 239-character text ends up 230 long, while
			// one of 235 is kept whole.
			if (ycxinxi.Length > 238)
			{
				ycxinxi = ycxinxi.Substring(0, 230);
			}
			double lingkou2Zhi = 0.0;
			// textBox2 is multiplied by 1000 only when wulianxiao is "重量" and kgdun is "吨" at the
			// same time. For example, "1.5" becomes 1500 then, and 1.5 in every other combination.
			// The result goes into the lingkou2 column unchanged on every branch below.
			lingkou2Zhi = ((!(Form1denglu.main.wulianxiao == "重量") || !(Form1denglu.main.kgdun == "吨")) ? double.Parse(textBox2.Text.Trim()) : (double.Parse(textBox2.Text.Trim()) * 1000.0));
			string kahao = "";
			// An empty card label is replaced with "_", so the kahao column receives that
			// placeholder rather than an empty string.
			kahao = ((lab_kaohao.Text.Trim().Length == 0) ? "_" : lab_kaohao.Text);
			// A non-empty label23 selects the path that writes maozhong, pizhong and jingzhong
			// together. When it is empty, the else branch far below stores a single first reading
			// on the mz or pz path instead.
			if (label23.Text.Length > 0)
			{
				// Applies only in the bei6jin "11" mode and for a comboBox3 value containing
				// "磅房用卡". The Linshikatishi dialog fills linshiJieguo by reference, and an answer
				// of "0" returns before any data is written or any trailing step runs.
				if (Form1denglu.main.bei6jin == "11" && comboBox3.Text.Contains("磅房用卡"))
				{
					string linshiJieguo = "";
					Linshikatishi linshikatishi = new Linshikatishi();
					linshikatishi.ShowDialog(this, ref linshiJieguo);
					if (linshiJieguo == "0")
					{
						return;
					}
				}
				if (Form1denglu.main.bei6jin == "11")
				{
					try
					{
						if (hetongyue <= 0.0 || hetongyue - Convert.ToDouble(textBox9.Text.Trim()) <= 0.0)
						{
							// A non-positive balance shows only the current amount. The other case
							// shows this fee and the shortfall formatted with two decimals.
							if (hetongyue <= 0.0)
							{
								Tishijinggaochuang tishijinggaochuang = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
								tishijinggaochuang.ShowDialog();
							}
							else
							{
								Tishijinggaochuang tishijinggaochuang2 = new Tishijinggaochuang("本次" + textBox9.Text.Trim().Replace(".00", "") + "元", hetongyue, "欠:" + (hetongyue - Convert.ToDouble(textBox9.Text.Trim())).ToString("f2"));
								tishijinggaochuang2.ShowDialog();
							}
							return;
						}
					}
					catch
					{
					}
				}
				// These zero defaults exist because the statements below feed the same boxes into
				// double.Parse or compare their text with "0".
				if (textBox4.Text.Trim().Length == 0)
				{
					textBox4.Text = "0";
				}
				// The heading label is set to 过磅单 on this path only; the first-reading path leaves
				// it unchanged.
				label2.Text = "过磅单";
				if (textBox5.Text.Trim().Length == 0)
				{
					textBox5.Text = "0";
				}
				if (textBox4.Text.Trim().Length == 0)
				{
					textBox4.Text = "0";
				}
				if (textBox11.Text.Trim().Length == 0)
				{
					textBox11.Text = "0";
				}
				if (textBox9.Text.Trim().Length == 0)
				{
					textBox9.Text = "0";
				}
				if (textBox12.Text.Trim().Length == 0)
				{
					textBox12.Text = "0";
				}
				if (textBox6.Text.Trim().Length == 0)
				{
					textBox6.Text = "0";
				}
				if (textBox7.Text.Trim().Length == 0)
				{
					textBox7.Text = "0";
				}
				if (textBox37.Text.Trim().Length == 0)
				{
					textBox37.Text = "0";
				}
				if (textBox39.Text.Trim().Length == 0)
				{
					textBox39.Text = "0";
				}
				if (textBox41.Text.Trim().Length == 0)
				{
					textBox41.Text = "0";
				}
				// Becomes true only when the direct-entry check below succeeds. It is one of three
				// conditions that force a fresh INSERT instead of an UPDATE, and it also picks
				// "insert" for imgToDB.
				bool shurupizhong = false;
				try
				{
					// With fajianbaocun "11" and a guige chosen, looks up that guige's
					// jinchuleibie as the ceiling stored in the fengding field. If several rows
					// match, the last one read wins. A non-numeric value throws into the empty
					// catch and leaves textBox9 untouched.
					if (Form1denglu.main.fajianbaocun == "11" && comboBox4.Text.Trim().Length > 0)
					{
						string cmdText = "select jinchuleibie from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
						DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
						foreach (DataRow row in dataTable.Rows)
						{
							fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
						}
						double benciFeiyong = Convert.ToDouble(textBox9.Text);
						// Only a positive fee above a positive ceiling triggers the cap. For
						// example, fee 120 with ceiling 100 shows Fengdingtishi, then rewrites
						// textBox9 to "100" whatever the dialog put in fengdingJieguo. Every later
						// write of feiyong and leijijine then uses the capped value.
						if (fengding > 0.0 && benciFeiyong > 0.0 && benciFeiyong > fengding)
						{
							string fengdingJieguo = "";
							Fengdingtishi fengdingtishi = new Fengdingtishi(textBox9.Text, fengding.ToString(), comboBox4.Text);
							fengdingtishi.ShowDialog(this, ref fengdingJieguo);
							textBox9.Text = fengding.ToString();
						}
					}
				}
				catch
				{
				}
				try
				{
					// Applies when qiyongshurupizhong is "1", label23 parses to a non-zero number
					// and no liushuihao is shown yet. Both operator labels take
					// Form1denglu.main.name and both time labels take the current time. A
					// non-numeric label23 throws into the empty catch and leaves shurupizhong
					// false.
					if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0.0 && liushuihaol.Text.Trim().Length == 0)
					{
						shurupizhong = true;
						pizhongsibangl.Text = Form1denglu.main.name;
						maozhongsibangl.Text = Form1denglu.main.name;
						pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					}
				}
				catch
				{
				}
				// Builds the yunfeidaxie text from three parts: a 毛重 or 皮重 prefix, a start time
				// (the existing shijianqidian, or one minute before now), and yuanlaiyunfeidaxie.
				// A marker already inside yuanlaiyunfeidaxie chooses the opposite prefix. Without
				// a marker, maopi "mz" gives 毛重 and any other value gives 皮重.
				if (Form1denglu.main.shijianqidian.Length > 0)
				{
					if (yuanlaiyunfeidaxie.Contains("毛重"))
					{
						Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
					}
					else if (yuanlaiyunfeidaxie.Contains("皮重"))
					{
						Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
					}
					else if (maopi == "mz")
					{
						Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
					}
					else
					{
						Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
					}
				}
				else
				{
					// No start time was supplied, so one minute before now is used; its yyyy-MM-dd
					// HH:mm:ss form is 19 characters long.
					DateTime qidianShijian = DateTime.Now.AddMinutes(-1.0);
					if (yuanlaiyunfeidaxie.Contains("毛重"))
					{
						Form1denglu.main.shijianqidian = "皮重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
					}
					else if (yuanlaiyunfeidaxie.Contains("皮重"))
					{
						Form1denglu.main.shijianqidian = "毛重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
					}
					else if (maopi == "mz")
					{
						Form1denglu.main.shijianqidian = "毛重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
					}
					else
					{
						Form1denglu.main.shijianqidian = "皮重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
					}
				}
				// Values over 46 characters collapse to 零 instead of being stored. On the
				// fresh-time path, the 2 prefix characters plus the 19-character timestamp leave
				// room for 25 characters of yuanlaiyunfeidaxie. With 26 characters the total is
				// 47, and the value becomes 零.
				if (Form1denglu.main.shijianqidian.Length > 46)
				{
					Form1denglu.main.shijianqidian = "零";
				}
				// Running totals written to the leijicheci, leijifang, leijizhong and leijijine
				// columns of both tables. They stay 0 when qiyongtongji is not "1" or when the
				// selection check below rejects this weighing.
				double leijiCheci = 0.0;
				double leijiFang = 0.0;
				double leijiZhong = 0.0;
				double leijiJine = 0.0;
				if (Form1denglu.main.qiyongtongji == "1")
				{
					// When accumulation is keyed on a field that is empty on this form, the
					// operator is told the weighing is left out, and the totals stay 0. The save
					// itself continues.
					if (Form1denglu.main.tongjifangshi == "pinming" && comboBox2.Text.Trim().Length == 0)
					{
						MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
					}
					else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox3.Text.Trim().Length == 0)
					{
						MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
					}
					else if (Form1denglu.main.tongjifangshi == "guige" && comboBox4.Text.Trim().Length == 0)
					{
						MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
					}
					else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox5.Text.Trim().Length == 0)
					{
						MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
					}
					else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox6.Text.Trim().Length == 0)
					{
						MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
					}
					else
					{
						try
						{
							// Counts and sums earlier records that share the chosen key. With
							// suodingmaopi "1" it counts rows whose jingzhong is above 0;
							// otherwise it counts rows with wancheng '1'. A key filter is added
							// for pinming, danwei, guige, bei1, bei2 or chehao.
							string cmdText = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
							cmdText = ((Form1denglu.main.suodingmaopi != "1") ? (cmdText + " wancheng='1' ") : (cmdText + " jingzhong > 0 "));
							if (Form1denglu.main.tongjifangshi == "pinming")
							{
								cmdText = cmdText + "and pinming = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "danwei")
							{
								cmdText = cmdText + "and danwei = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "guige")
							{
								cmdText = cmdText + "and guige = '" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "bei1")
							{
								cmdText = cmdText + "and bei1 = '" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "bei2")
							{
								cmdText = cmdText + "and bei2 = '" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
							}
							else if (Form1denglu.main.tongjifangshi == "chehao")
							{
								cmdText = cmdText + "and chehao = '" + chehaoQuan.Replace("'", "''") + "' ";
							}
							// dangriziduan is appended as raw SQL after AND, so it must itself be
							// a complete condition for the query to run.
							cmdText = cmdText + " and " + Form1denglu.main.dangriziduan;
							DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
							foreach (DataRow row in dataTable.Rows)
							{
								// Each total adds the current weighing to the stored sum, e.g. 4
								// earlier rows give leijiCheci 5. If several rows came back, the
								// last one read would set the totals.
								leijiCheci = double.Parse(row[0].ToString()) + 1.0;
								// The added weight comes from label38 when qiyonglingkou is not
								// "0", otherwise from label23. It is multiplied by 1000 unless
								// kgdun is "kg". For example, a stored sum of 20000 with kgdun
								// "吨", qiyonglingkou on and label38 "3.5" gives 20000 + 3500 =
								// 23500.
								leijiZhong = ((!(Form1denglu.main.kgdun == "kg")) ? ((Form1denglu.main.qiyonglingkou != "0") ? (double.Parse(row[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000.0) : (double.Parse(row[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000.0)) : ((Form1denglu.main.qiyonglingkou != "0") ? (double.Parse(row[1].ToString()) + double.Parse(label38.Text.ToString())) : (double.Parse(row[1].ToString()) + double.Parse(label23.Text.ToString()))));
								leijiFang = double.Parse(row[2].ToString()) + double.Parse(textBox12.Text.ToString());
								leijiJine = double.Parse(row[3].ToString()) + double.Parse(textBox9.Text.ToString());
							}
						}
						catch
						{
							// One way here is a key with no matching rows. count(*) returns 0, so
							// leijiCheci is already 1, and then the empty sum in row[1] fails to
							// parse. In that case the totals restart from this weighing alone. If
							// the query itself threw, leijiCheci is still 0 and all totals stay 0.
							try
							{
								if (leijiCheci == 1.0)
								{
									leijiCheci = 1.0;
									try
									{
										if (Form1denglu.main.qiyonglingkou == "0")
										{
											leijiZhong = ((!(Form1denglu.main.kgdun == "kg")) ? (double.Parse(label23.Text.ToString()) * 1000.0) : double.Parse(label23.Text.ToString()));
										}
										else
										{
											leijiZhong = ((!(Form1denglu.main.kgdun == "kg")) ? (double.Parse(label38.Text.ToString()) * 1000.0) : double.Parse(label38.Text.ToString()));
										}
									}
									catch
									{
									}
									leijiFang = double.Parse(textBox12.Text.ToString());
									leijiJine = double.Parse(textBox9.Text.ToString());
								}
							}
							catch
							{
							}
						}
					}
					try
					{
						if (Form1denglu.main.suodingmaopi == "1")
						{
							// With suodingmaopi "1", jinxiaoneil shows the running count padded to
							// four digits, e.g. 5 gives "0005". liushuiyangshi "1" prefixes
							// today's date and a space. liushuiyangshi "3" instead uses
							// liushuihaol with dashes and " 00" removed, plus " #" and a
							// three-digit count, so "X-1 0012" with count 5 becomes "X112 #005".
							jinxiaoneil.Text = ((Form1denglu.main.liushuiyangshi == "1") ? (DateTime.Now.ToString("yyyy-MM-dd ") + leijiCheci.ToString().PadLeft(4, '0')) : ((Form1denglu.main.liushuiyangshi != "3") ? leijiCheci.ToString().PadLeft(4, '0') : (liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijiCheci.ToString().PadLeft(3, '0'))));
						}
					}
					catch
					{
					}
				}
				try
				{
					// Calls chuliyucun in one of two cases when a danwei is selected. The first
					// needs qiyongyucunkuan "1", charging enabled, and positive textBox9 and
					// label23. The second applies when that first pair of switches fails, and
					// needs qiyongyucundun "1" and a positive label38. A parse failure is
					// swallowed and the save goes on.
					if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
					{
						if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1") && textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0.0 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text) > 0.0)
						{
							chuliyucun();
						}
					}
					else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0.0)
					{
						chuliyucun();
					}
				}
				catch
				{
				}
				// Updates the existing row matched by liushuihao unless the number contains 预存, or
				// shurupizhong or lishipi is set. In those three cases a number is generated and a
				// new row is inserted instead.
				if (!liushuihaol.Text.Trim().Contains("预存") && !shurupizhong && !lishipi)
				{
					// Fields shared by every unit mode are written first. Numbers use the default
					// double-to-string form, and form text mostly has single quotes doubled. The
					// fragment ends with a comma so the next part can be appended directly.
					string sql = "UPDATE chengzhong set beiyongjine ='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim().Replace("'", "''") + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi.Replace("'", "''") + "',yucunliushui = '" + yucunliushui + "',";
					// fahuoyuan is overwritten only when yuanlaiyunfei is "0"; otherwise the
					// stored value is left as it is.
					if (yuanlaiyunfei == "0")
					{
						sql = sql + "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',";
					}
					// textBox48 and textBox43 receive no zero default on this path. An empty box
					// therefore throws here, and the outer catch reports 保存失败 before anything is
					// written.
					sql = sql + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + Form1denglu.main.shijianqidian + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
					// There are three unit variants. With kgdun "kg" the entered numbers are
					// stored as they are. Otherwise weights are multiplied by 1000, e.g. textBox8
					// "35.2" is stored as maozhong 35200. The 相加 mode scales lingkou as well,
					// while the remaining mode stores lingkou as typed. Every variant sets
					// wancheng to '1'.
					if (Form1denglu.main.kgdun == "kg")
					{
						sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao='" + double.Parse(textBox7.Text.Trim()) + "',leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',lingkou2='" + lingkou2Zhi + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='" + double.Parse(label23.Text) + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text) + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
					}
					else if (Form1denglu.main.gongshikouzhong == "相加")
					{
						sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',lingkou2='" + lingkou2Zhi + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000.0 + "',pizhong='" + double.Parse(textBox1.Text) * 1000.0 + "',jingzhong='" + double.Parse(label23.Text) * 1000.0 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "',shizhong='" + double.Parse(label38.Text) * 1000.0 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
					}
					else
					{
						// shijikouliang is a string field parsed here, so in both non-kg modes it
						// must hold a number or the whole save fails.
						sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',lingkou2='" + lingkou2Zhi + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000.0 + "',pizhong='" + double.Parse(textBox1.Text) * 1000.0 + "',jingzhong='" + double.Parse(label23.Text) * 1000.0 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text) * 1000.0 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
					}
					// feiyong is left out of the UPDATE in one case only: zongzhongshoufei "1",
					// charging on through qiyongdanjia or kaiqishoufei, and maopi "pz". That case
					// sets shimaoshipi to pishoufei instead. Every other combination writes
					// textBox9.
					if (Form1denglu.main.zongzhongshoufei == "1")
					{
						if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
						{
							if (maopi == "pz")
							{
								Form1denglu.main.shimaoshipi = "pishoufei";
							}
							else
							{
								sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
							}
						}
						else
						{
							sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
						}
					}
					else
					{
						sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
					}
					// The UPDATE targets the row whose liushuihao equals the trimmed liushuihaol
					// text.
					sql = sql + " where liushuihao='" + liushuihaol.Text.Trim() + "'";
					try
					{
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
						// Only after the write succeeds is the textBox3 plate removed: from maozhs
						// when maopi is "pz", from pizhs otherwise. A failed write shows its
						// message and skips the removal, but the two calls after the try still
						// run.
						if (maopi == "pz")
						{
							Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
						}
						else
						{
							Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show("保存失败: " + ex.Message);
					}
					gengxinbaocunshijian();
					zidongzhuangtai();
				}
				else
				{
					// Called before the INSERT, whose values read liushuihaol.Text for the
					// liushuihao column. The same text is used later for picture paths and the emp
					// row.
					chanshengliushuihao();
					try
					{
						// Column and value lists must stay aligned. The shared values run up to
						// shuifenkouzhong. The unit block then fills yuanfa through lingkou, and
						// the tail fills pizhongshijian through fahuoyuan, with wancheng written
						// as '1'.
						string sql2 = "INSERT INTO chengzhong(kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values('" + kahao + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + tiaomacode + "',";
						sql2 = sql2 + "'" + bencicunshu + "','" + leijifahuo + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "'," + "'" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','" + yucunliushui + "','" + hetongyue + "',";
						if (Form1denglu.main.kgdun == "kg")
						{
							sql2 = sql2 + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','" + double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text) + "','" + shijikouliang + "','" + double.Parse(label38.Text) + "','" + textBox5.Text.Trim().Replace("'", "''") + "'";
						}
						else if (Form1denglu.main.gongshikouzhong == "相加")
						{
							sql2 = sql2 + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000.0 + "','" + double.Parse(textBox1.Text) * 1000.0 + "','" + double.Parse(label23.Text) * 1000.0 + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + double.Parse(label38.Text) * 1000.0 + "','" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "'";
						}
						else
						{
							// As on the UPDATE path, shijikouliang is parsed and scaled in both
							// non-kg modes, while lingkou is only scaled in the 相加 mode.
							sql2 = sql2 + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000.0 + "','" + double.Parse(textBox1.Text) * 1000.0 + "','" + double.Parse(label23.Text) * 1000.0 + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + double.Parse(label38.Text) * 1000.0 + "','" + textBox5.Text.Trim().Replace("'", "''") + "'";
						}
						// Unlike the UPDATE path, the INSERT writes feiyong from textBox9
						// unconditionally, and it sets fahuoyuan from getzhibanliushui without
						// checking yuanlaiyunfei.
						sql2 = sql2 + ",'" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','1','" + zhongliang + "','" + maozhongsibangl.Text + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + maozhongshijianl.Text.Trim() + "','" + pizhongsibangl.Text + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
					}
					catch (Exception ex)
					{
						MessageBox.Show("保存失败: " + ex.Message);
					}
					// The INSERT path calls only zidongzhuangtai here; the UPDATE path also calls
					// gengxinbaocunshijian first.
					zidongzhuangtai();
				}
				// emp receives a print count one above dayincishu, e.g. 2 becomes 3. The whole emp
				// statement is built first and then run once through strDSNbendi rather than SQL.
				double dayinci = dayincishu + 1.0;
				string empSql = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinci + "',kgdun='" + Form1denglu.main.kgdun + "',";
				// The attachment fields are reset to a single space on each save through this
				// path.
				empSql = empSql + "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',fajian3=' ',baoguanyijian=' ',";
				// Header texts such as bangfeiname, dianhua and yilian to wulian are copied from
				// the shared settings object, so emp carries the current configuration alongside
				// the weighing.
				empSql = empSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "'," + "bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
				// In the 相乘 mode the kouliangname column takes the comboBox1 choice; otherwise it
				// takes the configured kouliangname.
				if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
				{
					empSql = empSql + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
				}
				else
				{
					empSql = empSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
				}
				empSql = empSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
				// Picks the number written to emp and the column that gets the No: label. chazhang
				// uses chazhangliushui. Otherwise a non-"0" suodingmaopi uses jinxiaoneil, with
				// nochang getting No: for liushuiyangshi "1" or "3" and noduan otherwise. With
				// suodingmaopi "0", liushuiyangshi "0" keeps the text from the kongge index on
				// (liushuihaol under riqi, zidingliushui otherwise), and other styles keep the
				// whole text.
				empSql = ((Form1denglu.main.liushuiguize == "chazhang") ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',") : ((Form1denglu.main.suodingmaopi != "0") ? ((Form1denglu.main.liushuiyangshi == "1") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : ((Form1denglu.main.liushuiyangshi == "3") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',"))) : ((Form1denglu.main.liushuiyangshi == "0") ? ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',")) : ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',") : (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',")))));
				try
				{
					// Every value in this block follows one rule: an empty box or the exact text
					// "0" is written as a single space, and anything else is written as typed. For
					// example, textBox6 "0" gives yuanfa=' ', but "0.0" is kept. The numeric
					// fields bencicunshu, leijifahuo and hetongyue are compared with 0.0 instead.
					if (bencicunshu == 0.0)
					{
						empSql += "fajian1=' ',";
					}
					else
					{
						empSql = empSql + "fajian1='" + bencicunshu.ToString() + "',";
					}
					if (leijifahuo == 0.0)
					{
						empSql += "fajian2=' ',";
					}
					else
					{
						empSql = empSql + "fajian2='" + leijifahuo.ToString() + "',";
					}
					if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
					{
						empSql = empSql + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "yuanfa=' ',";
					}
					if (textBox37.Text.Trim().Length != 0 && !(textBox37.Text.Trim() == "0"))
					{
						empSql = empSql + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
					}
					else
					{
						empSql += "yunfeidanjia=' ',";
					}
					if (textBox48.Text.Trim().Length != 0 && !(textBox48.Text.Trim() == "0"))
					{
						empSql = empSql + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
					}
					else
					{
						empSql += "yingjieyunfei=' ',";
					}
					if (textBox39.Text.Trim().Length != 0 && !(textBox39.Text.Trim() == "0"))
					{
						empSql = empSql + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
					}
					else
					{
						empSql += "yunfeijine=' ',yunfeidaxie=' ',";
					}
					if (textBox41.Text.Trim().Length != 0 && !(textBox41.Text.Trim() == "0"))
					{
						empSql = empSql + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
					}
					else
					{
						empSql += "kouyunfei=' ',";
					}
					if (hetongyue == 0.0)
					{
						empSql += "hetongyue=' ',";
					}
					else
					{
						empSql = empSql + "hetongyue='" + hetongyue + "',";
					}
					if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
					{
						empSql = empSql + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "sunhao=' ',";
					}
					// When yucunliushui is longer than two characters and erhao is "44", all five
					// money fields are blanked whatever the boxes hold.
					if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
					{
						empSql += "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
					}
					else
					{
						if (textBox4.Text.Trim().Length != 0 && !(textBox4.Text.Trim() == "0"))
						{
							empSql = empSql + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
						}
						else
						{
							empSql += "danjia=' ',";
						}
						if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
						{
							empSql = empSql + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
						}
						else
						{
							empSql += "kouhuokuan=' ',";
						}
						if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
						{
							empSql = empSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
						}
						else
						{
							empSql += "jinedaxie=' ',feiyong=' ',";
						}
						if (label39.Text.Trim().Length != 0 && !(label39.Text.Trim() == "0"))
						{
							empSql = empSql + "feiyong2='" + label39.Text.Trim() + "',";
						}
						else
						{
							empSql += "feiyong2=' ',";
						}
					}
					if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
					{
						empSql = empSql + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "lingkou2=' ',";
					}
					if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
					{
						empSql = empSql + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "zhefangxishu=' ',";
					}
					if (textBox12.Text.Trim().Length != 0 && !(textBox12.Text.Trim() == "0"))
					{
						empSql = empSql + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "fangliang=' ',";
					}
					if (textBox1.Text.Trim().Length != 0 && !(textBox1.Text.Trim() == "0"))
					{
						empSql = empSql + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "pizhong=' ',";
					}
					// jingzhong and its daxie text from label25 are written or blanked together,
					// keyed only on label23.
					if (label23.Text.Trim().Length != 0 && !(label23.Text.Trim() == "0"))
					{
						empSql = empSql + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
					}
					else
					{
						empSql += "jingzhong=' ',daxie=' ',";
					}
					if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
					{
						empSql = empSql + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
					}
					else
					{
						empSql += "maozhong=' ',";
					}
					if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
					{
						empSql = empSql + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
					}
					else
					{
						empSql += "lingkou=' ',";
					}
					// shijikouliang is compared as text, so only the exact string "0" is blanked.
					if (shijikouliang == "0")
					{
						empSql += "shijikouliang=' ',";
					}
					else
					{
						empSql = empSql + "shijikouliang='" + shijikouliang + "',";
					}
					if (label38.Text.Trim().Length != 0 && !(label38.Text.Trim() == "0"))
					{
						empSql = empSql + "shizhong='" + label38.Text + "',";
					}
					else
					{
						empSql += "shizhong=' ',";
					}
				}
				catch
				{
				}
				// Appended outside the try, so these fields are present even if an optional field
				// above threw. Every fragment above ends with a comma, so empSql can take this
				// part directly. The fragment ending at lingkoupinming has no trailing comma,
				// which is why each later addition starts with one.
				empSql = empSql + "chehao='" + chehaoQuan.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',";
				empSql = empSql + "maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
				empSql = empSql + "gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
				try
				{
					// Fills ruchangshijian and chuchangshijian. If one time is missing, the other
					// becomes ruchangshijian and chuchangshijian is blank. If both are present,
					// the later one is chuchangshijian, e.g. maozhong at 10:30 and pizhong at
					// 09:15 give chuchangshijian 10:30. Unparsable times throw into the empty
					// catch and leave both columns out.
					if (maozhongshijianl.Text.Trim().Length == 0)
					{
						empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
					}
					else if (pizhongshijianl.Text.Trim().Length == 0)
					{
						empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
					}
					else
					{
						DateTime maoShijian = DateTime.Parse(maozhongshijianl.Text.Trim());
						DateTime piShijian = DateTime.Parse(pizhongshijianl.Text.Trim());
						if (maoShijian > piShijian)
						{
							empSql = empSql + ",chuchangshijian='" + maozhongshijianl.Text.Trim() + "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
						}
						else
						{
							empSql = empSql + ",chuchangshijian='" + pizhongshijianl.Text.Trim() + "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
						}
					}
				}
				catch
				{
				}
				empSql = empSql + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
				// Runs without its own try, so a failure here jumps to the outer catch and skips
				// the picture copies, button changes and koujia row that follow.
				AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, empSql);
				buchongpaishe();
				// With shipin "1", copies up to four pictures from linshi to zhuapai. They are
				// named liushuihao plus mao1 to mao4 for maopi "mz", or pi1 to pi4 otherwise. Each
				// copy has its own try, so a missing picture does not stop the others.
				// maopibangfei records which set was handled.
				if (Form1denglu.main.shipin == "1")
				{
					if (maopi == "mz")
					{
						Form1denglu.main.maopibangfei = "mao";
						try
						{
							// Both folders use the part of liushuihaol before the kongge index as
							// their subfolder. CopyTo with true overwrites a picture already in
							// zhuapai.
							string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "mao1.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "mao1.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "mao2.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "mao2.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "mao3.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "mao3.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "mao4.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "mao4.JPG", true);
							}
							catch
							{
							}
							// With maopiriqi "11", imgToDB gets "update" when the chengzhong row
							// was updated in place above and "insert" when it was created. This
							// repeats the same three-part condition that chose between UPDATE and
							// INSERT.
							if (Form1denglu.main.maopiriqi == "11")
							{
								if (!liushuihaol.Text.Trim().Contains("预存") && !shurupizhong && !lishipi)
								{
									Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "mao", "update");
								}
								else
								{
									Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "mao", "insert");
								}
							}
						}
						catch
						{
						}
					}
					else
					{
						Form1denglu.main.maopibangfei = "pi";
						try
						{
							string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi1.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi2.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi3.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi4.JPG", true);
							}
							catch
							{
							}
							if (Form1denglu.main.maopiriqi == "11")
							{
								if (!liushuihaol.Text.Trim().Contains("预存") && !shurupizhong && !lishipi)
								{
									Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "pi", "update");
								}
								else
								{
									Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "pi", "insert");
								}
							}
						}
						catch
						{
						}
					}
				}
				// Disabling button4 and button5 and highlighting button6 is what later code tests.
				// !button5.Enabled gates the prepaid prompt, the checkBox2 rows, the LED output
				// and the input locking.
				if (liushuihaol.Text.Length > 0)
				{
					button4.Enabled = false;
					button4.BackColor = Color.Transparent;
					button5.BackColor = Color.Transparent;
					button5.Enabled = false;
					button6.Enabled = true;
					button6.BackColor = Color.PaleGreen;
				}
				// With qiyongkoujia "11" and checkBox3 ticked, a second chengzhong row is inserted
				// under a new number. It carries only pizhong from textBox1 (×1000 unless kg),
				// zeros for the other weights and the fee, wancheng '2', and daxie and jinedaxie
				// set to 零.
				if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked)
				{
					string koujiaSql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
					// Called after koujiaSql is built and before the values are, because the
					// values read liushuihaol.Text for the liushuihao column and the picture
					// paths.
					chanshengliushuihao();
					string wancheng = "2";
					string sql4 = koujiaSql + "values('" + kahao + "','" + tiaomacode + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "'," + "'" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
					// maozhongsibang gets '' and riqi is set two seconds after now, which places
					// this row's riqi after the main row's. The fee column is filled with '0' in
					// the tail appended after the unit choice.
					sql4 = ((!(Form1denglu.main.kgdun == "kg")) ? (sql4 + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000.0 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + wancheng + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'") : (sql4 + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + wancheng + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'")) + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);
					buchongpaishe();
					if (Form1denglu.main.shipin == "1")
					{
						try
						{
							string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi1.JPG", true);
							}
							catch
							{
							}
							try
							{
								FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG");
								fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi2.JPG", true);
							}
							catch
							{
							}
							// pi3 and pi4 are copied only when lushu parses to more than 2. A
							// non-numeric lushu throws into the surrounding catch, which also
							// skips imgToDB.
							if (int.Parse(Form1denglu.main.lushu) > 2)
							{
								try
								{
									FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG");
									fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi3.JPG", true);
								}
								catch
								{
								}
								try
								{
									FileInfo fileInfo = new FileInfo(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG");
									fileInfo.CopyTo(zhuapaiPath + "\\" + liushuihaol.Text + "pi4.JPG", true);
								}
								catch
								{
								}
							}
							if (Form1denglu.main.maopiriqi == "11")
							{
								Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "pi", "insert");
							}
						}
						catch
						{
						}
					}
				}
			}
			else
			{
				// The same zero defaults as the other branch. textBox37, textBox39, textBox41,
				// textBox43 and textBox48 get no default here, although the statements below parse
				// them.
				if (textBox5.Text.Trim().Length == 0)
				{
					textBox5.Text = "0";
				}
				if (textBox4.Text.Trim().Length == 0)
				{
					textBox4.Text = "0";
				}
				if (textBox9.Text.Trim().Length == 0)
				{
					textBox9.Text = "0";
				}
				if (textBox11.Text.Trim().Length == 0)
				{
					textBox11.Text = "0";
				}
				if (textBox12.Text.Trim().Length == 0)
				{
					textBox12.Text = "0";
				}
				if (textBox6.Text.Trim().Length == 0)
				{
					textBox6.Text = "0";
				}
				if (textBox7.Text.Trim().Length == 0)
				{
					textBox7.Text = "0";
				}
				try
				{
					// Only the first missing required field is reported. Because the checks form
					// one else-if chain, any message ends the mz path without saving.
					if (maopi == "mz")
					{
						if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
						{
							MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
						}
						else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
						{
							MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
						}
						else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
						}
						else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
						}
						else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
						}
						else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
						}
						else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
						}
						else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
						}
						else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
						}
						else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
						{
							MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
						}
						else
						{
							// SaveCard runs only for card text longer than 4 characters and a
							// qiyongneidao of "55", "44" or "33".
							if (lab_kaohao.Text.Trim().Length > 4 && (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33"))
							{
								SaveCard(lab_kaohao.Text);
							}
							// Same prefix building as the completed-record path. Here, with no
							// marker in yuanlaiyunfeidaxie, the prefix is 毛重 regardless of maopi,
							// while the pz path below uses 皮重.
							if (Form1denglu.main.shijianqidian.Length > 0)
							{
								if (yuanlaiyunfeidaxie.Contains("毛重"))
								{
									Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
								}
								else if (yuanlaiyunfeidaxie.Contains("皮重"))
								{
									Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
								}
								else
								{
									Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
								}
							}
							else
							{
								DateTime qidianShijian = DateTime.Now.AddMinutes(-1.0);
								if (yuanlaiyunfeidaxie.Contains("毛重"))
								{
									Form1denglu.main.shijianqidian = "皮重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
								}
								else if (yuanlaiyunfeidaxie.Contains("皮重"))
								{
									Form1denglu.main.shijianqidian = "毛重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
								}
								else
								{
									Form1denglu.main.shijianqidian = "毛重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
								}
							}
							if (Form1denglu.main.shijianqidian.Length > 46)
							{
								Form1denglu.main.shijianqidian = "零";
							}
							try
							{
								string maoSql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
								// maoi 0 inserts a new row. Any other value goes to the chongfu
								// cases, which act on rows of the same plate with wancheng '0'. An
								// unlisted chongfu value falls through to the shared steps with no
								// chengzhong write.
								if (maoi == 0)
								{
									chanshengliushuihao();
									if (textBox5.Text.Trim().Length == 0)
									{
										textBox5.Text = "0";
									}
									// wancheng starts at '0'. A positive fee raises it to '1' when
									// shoufeimoshi2 is "2" and either bei33 is "1" or kaiqishoufei
									// is not "0". It is also raised when qiyongdanjia and
									// zongzhongshoufei are both "1". For example, fee 20,
									// shoufeimoshi2 "2" and kaiqishoufei "1" give '1'.
									string wancheng = "0";
									if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0.0)
									{
										if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
										{
											wancheng = "1";
										}
										if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
										{
											wancheng = "1";
										}
									}
									// pizhong and jingzhong are written as 0, daxie as 零,
									// pizhongsibang as empty, and pizhongshijian repeats the
									// maozhong time, so only maozhong carries a weight in this
									// row.
									maoSql = maoSql + "values('" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "',";
									maoSql = maoSql + "'" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";
									if (Form1denglu.main.kgdun == "kg")
									{
										maoSql = maoSql + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + wancheng + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
									}
									else if (Form1denglu.main.gongshikouzhong == "相加")
									{
										maoSql = maoSql + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000.0 + "','0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + wancheng + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
									}
									else
									{
										maoSql = maoSql + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000.0 + "','0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + wancheng + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
									}
									// Runs without its own try, so a failure jumps to the catch
									// below and skips the picture refresh and the emp write.
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, maoSql);
									zidongzhuangtai();
								}
								else if (Form1denglu.main.chongfu == "2")
								{
									// Marks this plate's rows with wancheng '0' as '1', resets
									// maoi and runs the whole save again, which now takes the
									// insert case. When that nested call returns, this call
									// continues into the shared steps after the chongfu chain.
									string sql = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng = '0'";
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
									maoi = 0;
									baocunhanshu();
									gengxinbaocunshijian();
									zidongzhuangtai();
								}
								else if (Form1denglu.main.chongfu == "3")
								{
									// Reuses the plate's row with wancheng '0': its liushuihao,
									// zidingliushui and jinxiaoliushui are copied onto the form.
									// With qiyongtiaoma "1", its tiaoma is kept unless it is "0".
									// If several rows match, the last one read wins.
									string cmdText = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'and wancheng='0' ";
									try
									{
										DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
										foreach (DataRow row in dataTable.Rows)
										{
											liushuihaol.Text = row[0].ToString();
											zidingliushui.Text = row[1].ToString();
											jinxiaoneil.Text = row[2].ToString();
											if (Form1denglu.main.qiyongtiaoma == "1")
											{
												tiaomacode = row["tiaoma"].ToString();
												// A tiaoma of "0" is rebuilt as tiaomaqianzhui,
												// today's yyMMdd, tiaomahouzhui and the liushuihao
												// tail from the kongge index with " 0" removed. For
												// example, prefix "P", suffix "S" and tail " 0012"
												// give "P", six date digits, "S", then "012".
												if (tiaomacode.Trim() == "0")
												{
													string liushuiWei = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
													liushuiWei = liushuiWei.Replace(" 0", "");
													tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + liushuiWei.Trim();
												}
											}
										}
										// yunfeidaxie is rebuilt as 毛重 plus one minute before now;
										// the shijianqidian text built above is not used for this
										// row.
										string maoDaxie = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
										string sql = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
										sql = sql + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + maoDaxie + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
										if (yuanlaiyunfei == "0")
										{
											sql = sql + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
										}
										if (Form1denglu.main.kgdun == "kg")
										{
											// The reused row is reset to a maozhong-only state:
											// pizhong, jingzhong and shizhong are '0',
											// pizhongsibang and daxie are blanked, and
											// pizhongshijian repeats the maozhong time.
											sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + maozhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
										}
										else if (Form1denglu.main.gongshikouzhong == "相加")
										{
											sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000.0 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + maozhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
										}
										else
										{
											sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000.0 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian='" + maozhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
										}
										AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
									}
									catch
									{
									}
									// Runs after the UPDATE even if it failed, because that
									// failure is swallowed by the empty catch just above.
									Form1denglu.main.zhuatupian("mao", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
									Form1denglu.main.maopibangfei = "mao";
									gengxinbaocunshijian();
									zidongzhuangtai();
								}
								else if (Form1denglu.main.chongfu == "1")
								{
									// Deletes the plate's rows with wancheng '0' and reruns the
									// save with maoi 0, so the nested call inserts a fresh row.
									string sql = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
									maoi = 0;
									baocunhanshu();
									zidongzhuangtai();
								}
								else if (Form1denglu.main.chongfu == "4")
								{
									// chongfu "4" returns at once. Nothing is stored and the
									// trailing steps, including the shijianqidian reset, do not
									// run.
									return;
								}
								// Reached by every chongfu case that did not return, including
								// after the nested save calls.
								buchongpaishe();
								if (Form1denglu.main.shipin == "1")
								{
									try
									{
										string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
										string mao1 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "mao1.JPG";
										string mao2 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "mao2.JPG";
										string mao3 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "mao3.JPG";
										string mao4 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "mao4.JPG";
										// The old mao pictures in zhuapai are deleted first, so a
										// missing linshi copy does not leave a stale file under
										// this number.
										if (File.Exists(mao1))
										{
											File.Delete(mao1);
										}
										if (File.Exists(mao2))
										{
											File.Delete(mao2);
										}
										if (File.Exists(mao3))
										{
											File.Delete(mao3);
										}
										if (File.Exists(mao4))
										{
											File.Delete(mao4);
										}
										try
										{
											string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao1.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao1.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao2.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao2.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao3.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao3.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao4.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao4.JPG", true);
											}
											catch
											{
											}
											if (Form1denglu.main.maopiriqi == "11")
											{
												Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "mao", "insert");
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
								// taoda is set to "0" on this path; the pz path sets "2".
								Form1denglu.main.taoda = "0";
								double dayinci = dayincishu + 1.0;
								string empSql = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";
								// Unlike the other two emp writes, fajian3 and baoguanyijian are
								// not set here.
								empSql += "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',";
								empSql = empSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
								empSql = empSql + "bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
								if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
								{
									empSql = empSql + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
								}
								else
								{
									empSql = empSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
								}
								empSql = empSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
								try
								{
									if (bencicunshu == 0.0)
									{
										empSql += "fajian1=' ',";
									}
									else
									{
										empSql = empSql + "fajian1='" + bencicunshu.ToString() + "',";
									}
									if (leijifahuo == 0.0)
									{
										empSql += "fajian2=' ',";
									}
									else
									{
										empSql = empSql + "fajian2='" + leijifahuo.ToString() + "',";
									}
									if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
									{
										empSql = empSql + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "yuanfa=' ',";
									}
									if (textBox37.Text.Trim().Length != 0 && !(textBox37.Text.Trim() == "0"))
									{
										empSql = empSql + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
									}
									else
									{
										empSql += "yunfeidanjia=' ',";
									}
									if (textBox48.Text.Trim().Length != 0 && !(textBox48.Text.Trim() == "0"))
									{
										empSql = empSql + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
									}
									else
									{
										empSql += "yingjieyunfei=' ',";
									}
									if (textBox39.Text.Trim().Length != 0 && !(textBox39.Text.Trim() == "0"))
									{
										empSql = empSql + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
									}
									else
									{
										empSql += "yunfeijine=' ',yunfeidaxie=' ',";
									}
									if (textBox41.Text.Trim().Length != 0 && !(textBox41.Text.Trim() == "0"))
									{
										empSql = empSql + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
									}
									else
									{
										empSql += "kouyunfei=' ',";
									}
									if (hetongyue == 0.0)
									{
										empSql += "hetongyue=' ',";
									}
									else
									{
										empSql = empSql + "hetongyue='" + hetongyue + "',";
									}
									if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
									{
										empSql = empSql + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "sunhao=' ',";
									}
									if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
									{
										empSql += "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
									}
									else
									{
										if (textBox4.Text.Trim().Length != 0 && !(textBox4.Text.Trim() == "0"))
										{
											empSql = empSql + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
										}
										else
										{
											empSql += "danjia=' ',";
										}
										if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
										{
											empSql = empSql + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
										}
										else
										{
											empSql += "kouhuokuan=' ',";
										}
										if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
										{
											empSql = empSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
										}
										else
										{
											empSql += "jinedaxie=' ',feiyong=' ',";
										}
										if (label39.Text.Trim().Length != 0 && !(label39.Text.Trim() == "0"))
										{
											empSql = empSql + "feiyong2='" + label39.Text.Trim() + "',";
										}
										else
										{
											empSql += "feiyong2=' ',";
										}
									}
									if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
									{
										empSql = empSql + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "lingkou2=' ',";
									}
									if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
									{
										empSql = empSql + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "zhefangxishu=' ',";
									}
									if (textBox12.Text.Trim().Length != 0 && !(textBox12.Text.Trim() == "0"))
									{
										empSql = empSql + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "fangliang=' ',";
									}
									if (textBox1.Text.Trim().Length != 0 && !(textBox1.Text.Trim() == "0"))
									{
										empSql = empSql + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "pizhong=' ',";
									}
									if (label23.Text.Trim().Length != 0 && !(label23.Text.Trim() == "0"))
									{
										empSql = empSql + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
									}
									else
									{
										empSql += "jingzhong=' ',daxie=' ',";
									}
									if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
									{
										empSql = empSql + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
									}
									else
									{
										empSql += "maozhong=' ',";
									}
									if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
									{
										empSql = empSql + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
									}
									else
									{
										empSql += "lingkou=' ',";
									}
									if (shijikouliang == "0")
									{
										empSql += "shijikouliang=' ',";
									}
									else
									{
										empSql = empSql + "shijikouliang='" + shijikouliang + "',";
									}
									if (label38.Text.Trim().Length != 0 && !(label38.Text.Trim() == "0"))
									{
										empSql = empSql + "shizhong='" + label38.Text + "',";
									}
									else
									{
										empSql += "shizhong=' ',";
									}
								}
								catch
								{
								}
								// The same number and No: placement selection as on the
								// completed-record path.
								empSql = ((Form1denglu.main.liushuiguize == "chazhang") ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',") : ((Form1denglu.main.suodingmaopi != "0") ? ((Form1denglu.main.liushuiyangshi == "1") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : ((Form1denglu.main.liushuiyangshi == "3") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',"))) : ((Form1denglu.main.liushuiyangshi == "0") ? ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',")) : ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',") : (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',")))));
								// Only the mz side is filled in emp: pizhongsibang and
								// pizhongshijian are written as a single space.
								empSql = empSql + "dayincishu='" + dayinci + "',kgdun='" + Form1denglu.main.kgdun + "',chehao='" + chehaoQuan.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "',pizhongshijian=' ',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
								try
								{
									if (maozhongshijianl.Text.Trim().Length == 0)
									{
										empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
									}
									else if (pizhongshijianl.Text.Trim().Length == 0)
									{
										empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
									}
									else
									{
										DateTime maoShijian = DateTime.Parse(maozhongshijianl.Text.Trim());
										DateTime piShijian = DateTime.Parse(pizhongshijianl.Text.Trim());
										if (maoShijian > piShijian)
										{
											empSql = empSql + ",chuchangshijian='" + maozhongshijianl.Text.Trim() + "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
										}
										else
										{
											empSql = empSql + ",chuchangshijian='" + pizhongshijianl.Text.Trim() + "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
										}
									}
								}
								catch
								{
								}
								empSql = empSql + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "'";
								AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, empSql);
								// The plate is removed and then added, so maozhs holds it after
								// this reading; the pz path does the same with pizhs.
								Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
								Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
								Form1denglu.main.maopibangfei = "mao";
							}
							catch (Exception ex)
							{
								MessageBox.Show("保存失败: " + ex.Message);
							}
							if (liushuihaol.Text.Length > 0)
							{
								button4.Enabled = false;
								button4.BackColor = Color.Transparent;
								button5.BackColor = Color.Transparent;
								button5.Enabled = false;
								button6.Enabled = true;
								button6.BackColor = Color.PaleGreen;
							}
						}
					}
					else if (maopi == "pz")
					{
						if (lab_kaohao.Text.Trim().Length > 4 && (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33"))
						{
							SaveCard(lab_kaohao.Text);
						}
						// taoda "2" marks the pz path, against "0" on the mz path.
						Form1denglu.main.taoda = "2";
						if (Form1denglu.main.shijianqidian.Length > 0)
						{
							if (yuanlaiyunfeidaxie.Contains("毛重"))
							{
								Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
							}
							else if (yuanlaiyunfeidaxie.Contains("皮重"))
							{
								Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
							}
							else
							{
								Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
							}
						}
						else
						{
							DateTime qidianShijian = DateTime.Now.AddMinutes(-1.0);
							if (yuanlaiyunfeidaxie.Contains("毛重"))
							{
								Form1denglu.main.shijianqidian = "皮重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
							}
							else if (yuanlaiyunfeidaxie.Contains("皮重"))
							{
								Form1denglu.main.shijianqidian = "毛重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
							}
							else
							{
								Form1denglu.main.shijianqidian = "皮重" + qidianShijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
							}
						}
						if (Form1denglu.main.shijianqidian.Length > 46)
						{
							Form1denglu.main.shijianqidian = "零";
						}
						// pii 0 first looks in chechehao for a stored record of this plate before
						// inserting anything. Other values go to the chongfu cases, which work on
						// rows with wancheng '2'.
						if (pii == 0)
						{
							string cmdText = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'";
							string yucunLiushui = "";
							string yucunShijian = "";
							double yucunPizhong = 0.0;
							DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
							// If several rows match, the values of the last one read are kept.
							foreach (DataRow row in dataTable.Rows)
							{
								yucunLiushui = row["liushuihao"].ToString();
								yucunPizhong = Convert.ToDouble(row["pizhong"].ToString());
								yucunShijian = row["pizhongshijian"].ToString();
							}
							// A stored record counts only if its liushuihao is non-empty and does
							// not contain 车辆. Its pizhong is divided by 1000 for the dialog when
							// kgdun is "吨", e.g. 15000 becomes 15.
							if (yucunLiushui.Trim().Length != 0 && !yucunLiushui.Contains("车辆"))
							{
								// jieguo starts at "1" and is acted on unless yucuntishi writes
								// another value through the reference.
								string jieguo = "1";
								if (Form1denglu.main.kgdun == "吨")
								{
									yucunPizhong /= 1000.0;
								}
								yucuntishi yucunTishi = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, yucunPizhong.ToString(), yucunShijian);
								yucunTishi.ShowDialog(this, ref jieguo);
								if (jieguo == "1")
								{
									// Accepting adopts the stored number for liushuihao,
									// zidingliushui and jinxiaoliushui. It then updates that
									// chechehao row with the new pizhong (×1000 unless kg), the
									// operator name and the current time. No chengzhong row is
									// written on this path.
									liushuihaol.Text = yucunLiushui;
									zidingliushui.Text = yucunLiushui;
									jinxiaoneil.Text = yucunLiushui;
									Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
									Form1denglu.main.maopibangfei = "pi";
									string sql = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu + "',gongsi = '" + Form1denglu.main.gongsi + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") + "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") + "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',";
									if (Form1denglu.main.kgdun == "kg")
									{
										sql = sql + "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
									}
									else
									{
										sql = sql + "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000.0 + "',";
									}
									sql = sql + "pizhongsibang='" + Form1denglu.main.name + "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
									sql = sql + " where liushuihao='" + yucunLiushui + "'";
									try
									{
										AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
										buchongpaishe();
										// Once the stored record is updated, the numeric inputs
										// are locked and button6 becomes the highlighted button,
										// the same state the other successful paths reach.
										textBox6.ReadOnly = true;
										textBox7.ReadOnly = true;
										textBox1.ReadOnly = true;
										textBox8.ReadOnly = true;
										textBox4.ReadOnly = true;
										textBox12.ReadOnly = true;
										textBox11.ReadOnly = true;
										textBox9.ReadOnly = true;
										textBox5.ReadOnly = true;
										textBox5.BackColor = Color.White;
										textBox6.BackColor = Color.White;
										textBox7.BackColor = Color.White;
										textBox1.BackColor = Color.White;
										textBox8.BackColor = Color.White;
										textBox4.BackColor = Color.White;
										textBox12.BackColor = Color.White;
										textBox11.BackColor = Color.White;
										textBox9.BackColor = Color.White;
										comboBox7.Enabled = false;
										button4.Enabled = false;
										button5.Enabled = false;
										button4.BackColor = Color.Transparent;
										button5.BackColor = Color.Transparent;
										button6.Enabled = true;
										button6.BackColor = Color.PaleGreen;
										if (Form1denglu.main.shipin == "1")
										{
											string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
											string pi1 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
											string pi2 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
											string pi3 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
											string pi4 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
											// Old pi pictures under the adopted number are deleted
											// before fresh copies are made from linshi.
											if (File.Exists(pi1))
											{
												File.Delete(pi1);
											}
											if (File.Exists(pi2))
											{
												File.Delete(pi2);
											}
											if (File.Exists(pi3))
											{
												File.Delete(pi3);
											}
											if (File.Exists(pi4))
											{
												File.Delete(pi4);
											}
											try
											{
												string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
												string mubiaoPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
												try
												{
													File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi1.JPG", true);
												}
												catch
												{
												}
												try
												{
													File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi2.JPG", true);
												}
												catch
												{
												}
												try
												{
													File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi3.JPG", true);
												}
												catch
												{
												}
												try
												{
													File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi4.JPG", true);
												}
												catch
												{
												}
												if (Form1denglu.main.maopiriqi == "11")
												{
													Form1denglu.main.imgToDB(liushuihaol.Text, mubiaoPath, "pi", "insert");
												}
											}
											catch
											{
											}
										}
									}
									catch (Exception ex)
									{
										MessageBox.Show("保存失败: " + ex.Message);
									}
									zidongzhuangtai();
								}
								else
								{
									// Declining clears the form and the plate box and disables
									// button6 without saving; button5's Enabled state is not
									// changed here.
									qingchu();
									textBox3.Text = "";
									button5.BackColor = Color.Transparent;
									button6.BackColor = Color.Transparent;
									button6.Enabled = false;
								}
							}
							else
							{
								// For a new pz row, maozhong and jingzhong are 0, daxie is 零, and
								// maozhongshijian repeats the pizhong time.
								string piSql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
								chanshengliushuihao();
								if (textBox5.Text.Trim().Length == 0)
								{
									textBox5.Text = "0";
								}
								// wancheng starts at '2' here, against '0' on the mz path, and is
								// raised to '1' under the same fee rules.
								string wancheng = "2";
								if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0.0)
								{
									if ((Convert.ToString(Form1denglu.main.bei33) == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
									{
										wancheng = "1";
									}
									if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
									{
										wancheng = "1";
									}
								}
								piSql = piSql + "values('" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "',";
								piSql = piSql + "'" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";
								if (Form1denglu.main.kgdun == "kg")
								{
									piSql = piSql + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + wancheng + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
								}
								else if (Form1denglu.main.gongshikouzhong == "相加")
								{
									piSql = piSql + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000.0 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "','0','" + wancheng + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
								}
								else
								{
									piSql = piSql + "'" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000.0 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000.0 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + wancheng + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
								}
								// For pz with zongzhongshoufei "1" and charging on, feiyong is
								// stored as 0 and shimaoshipi becomes pishoufei; otherwise
								// textBox9 is stored.
								if (Form1denglu.main.zongzhongshoufei == "1" && (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0") && maopi == "pz")
								{
									Form1denglu.main.shimaoshipi = "pishoufei";
									piSql = piSql + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
								}
								else
								{
									piSql = piSql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
								}
								AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, piSql);
								buchongpaishe();
								if (Form1denglu.main.shipin == "1")
								{
									try
									{
										string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
										string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
										try
										{
											File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi1.JPG", true);
										}
										catch
										{
										}
										try
										{
											File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi2.JPG", true);
										}
										catch
										{
										}
										try
										{
											File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi3.JPG", true);
										}
										catch
										{
										}
										try
										{
											File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi4.JPG", true);
										}
										catch
										{
										}
										if (Form1denglu.main.maopiriqi == "11")
										{
											Form1denglu.main.imgToDB(liushuihaol.Text, zhuapaiPath, "pi", "insert");
										}
									}
									catch
									{
									}
								}
								zidongzhuangtai();
							}
						}
						else if (Form1denglu.main.chongfu == "2")
						{
							// Same as the mz repeat handling, but for rows with wancheng '2': they
							// are marked '1', pii is reset to 0, and the save runs again.
							string sql = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'and wancheng='2' ";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
							pii = 0;
							baocunhanshu();
							gengxinbaocunshijian();
							zidongzhuangtai();
						}
						else if (Form1denglu.main.chongfu == "3")
						{
							string cmdText = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'and wancheng='2' ";
							try
							{
								DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
								foreach (DataRow row in dataTable.Rows)
								{
									liushuihaol.Text = row[0].ToString();
									zidingliushui.Text = row[1].ToString();
									jinxiaoneil.Text = row[2].ToString();
									if (Form1denglu.main.qiyongtiaoma == "1")
									{
										tiaomacode = row["tiaoma"].ToString();
										if (tiaomacode.Trim() == "0")
										{
											string liushuiWei = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
											liushuiWei = liushuiWei.Replace(" 0", "");
											tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + liushuiWei.Trim();
										}
									}
								}
								// yunfeidaxie is rebuilt as 皮重 plus one minute before now, not
								// from shijianqidian.
								string piDaxie = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
								string sql = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
								if (yuanlaiyunfei == "0")
								{
									sql = sql + "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',";
								}
								sql = sql + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + piDaxie + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
								if (Form1denglu.main.kgdun == "kg")
								{
									// The reused row is reset to a pizhong-only state: maozhong,
									// jingzhong and shizhong are '0', maozhongsibang and daxie are
									// blanked, and maozhongshijian repeats the pizhong time.
									sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
								}
								else if (Form1denglu.main.gongshikouzhong == "相加")
								{
									sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000.0 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000.0 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
								}
								else
								{
									sql = sql + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000.0 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000.0 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
								}
								try
								{
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
									buchongpaishe();
									if (Form1denglu.main.shipin == "1")
									{
										// In this case zhuatupian and the picture refresh run only
										// with shipin "1", whereas the mz reuse case calls
										// zhuatupian without that check.
										Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
										Form1denglu.main.maopibangfei = "pi";
										string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
										string pi1 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
										string pi2 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
										string pi3 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
										string pi4 = zhuapaiPath + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
										try
										{
											if (File.Exists(pi1))
											{
												File.Delete(pi1);
											}
											if (File.Exists(pi2))
											{
												File.Delete(pi2);
											}
											if (File.Exists(pi3))
											{
												File.Delete(pi3);
											}
											if (File.Exists(pi4))
											{
												File.Delete(pi4);
											}
										}
										catch
										{
										}
										try
										{
											string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
											string mubiaoPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi1.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi2.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi3.JPG", true);
											}
											catch
											{
											}
											try
											{
												File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG", mubiaoPath + "\\" + liushuihaol.Text + "pi4.JPG", true);
											}
											catch
											{
											}
											if (Form1denglu.main.maopiriqi == "11")
											{
												Form1denglu.main.imgToDB(liushuihaol.Text, mubiaoPath, "pi", "insert");
											}
										}
										catch
										{
										}
									}
								}
								catch (Exception ex)
								{
									MessageBox.Show("保存失败: " + ex.Message);
								}
							}
							catch
							{
							}
							gengxinbaocunshijian();
							zidongzhuangtai();
						}
						else if (Form1denglu.main.chongfu == "1")
						{
							// Deletes the plate's rows with wancheng '2' and reruns the save with
							// pii 0, so the nested call takes the chechehao lookup or insert.
							string sql = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
							pii = 0;
							baocunhanshu();
							zidongzhuangtai();
						}
						// This emp write runs after every pz case, including a declined stored
						// record and the nested save calls. The attachment fields are written as
						// '0' here instead of a space.
						double dayinci = dayincishu + 1.0;
						string empSql = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";
						empSql += "fujian1='0',fujian2='0',fujian3='0',fujian4='0',fujian5='0',fujian6='0',fajian3='0',baoguanyijian=' ',";
						empSql = empSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
						empSql = empSql + "bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
						if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
						{
							empSql = empSql + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
						}
						else
						{
							empSql = empSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
						}
						empSql = empSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
						empSql = ((Form1denglu.main.liushuiguize == "chazhang") ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',") : ((Form1denglu.main.suodingmaopi != "0") ? ((Form1denglu.main.liushuiyangshi == "1") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : ((Form1denglu.main.liushuiyangshi == "3") ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',"))) : ((Form1denglu.main.liushuiyangshi == "0") ? ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',") : (empSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',")) : ((!(Form1denglu.main.liushuiguize == "riqi")) ? (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',") : (empSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',")))));
						try
						{
							if (bencicunshu == 0.0)
							{
								empSql += "fajian1=' ',";
							}
							else
							{
								empSql = empSql + "fajian1='" + bencicunshu.ToString() + "',";
							}
							if (leijifahuo == 0.0)
							{
								empSql += "fajian2=' ',";
							}
							else
							{
								empSql = empSql + "fajian2='" + leijifahuo.ToString() + "',";
							}
							if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
							{
								empSql = empSql + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "yuanfa=' ',";
							}
							if (textBox37.Text.Trim().Length != 0 && !(textBox37.Text.Trim() == "0"))
							{
								empSql = empSql + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
							}
							else
							{
								empSql += "yunfeidanjia=' ',";
							}
							if (textBox48.Text.Trim().Length != 0 && !(textBox48.Text.Trim() == "0"))
							{
								empSql = empSql + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
							}
							else
							{
								empSql += "yingjieyunfei=' ',";
							}
							if (textBox39.Text.Trim().Length != 0 && !(textBox39.Text.Trim() == "0"))
							{
								empSql = empSql + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
							}
							else
							{
								empSql += "yunfeijine=' ',yunfeidaxie=' ',";
							}
							if (textBox41.Text.Trim().Length != 0 && !(textBox41.Text.Trim() == "0"))
							{
								empSql = empSql + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
							}
							else
							{
								empSql += "kouyunfei=' ',";
							}
							if (hetongyue == 0.0)
							{
								empSql += "hetongyue=' ',";
							}
							else
							{
								empSql = empSql + "hetongyue='" + hetongyue + "',";
							}
							if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
							{
								empSql = empSql + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "sunhao=' ',";
							}
							if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
							{
								empSql += "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
							}
							else
							{
								if (textBox4.Text.Trim().Length != 0 && !(textBox4.Text.Trim() == "0"))
								{
									empSql = empSql + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
								}
								else
								{
									empSql += "danjia=' ',";
								}
								if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
								{
									empSql = empSql + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
								}
								else
								{
									empSql += "kouhuokuan=' ',";
								}
								if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
								{
									empSql = empSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
								}
								else
								{
									empSql += "jinedaxie=' ',feiyong=' ',";
								}
								if (label39.Text.Trim().Length != 0 && !(label39.Text.Trim() == "0"))
								{
									empSql = empSql + "feiyong2='" + label39.Text.Trim() + "',";
								}
								else
								{
									empSql += "feiyong2=' ',";
								}
							}
							if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
							{
								empSql = empSql + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "lingkou2=' ',";
							}
							if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
							{
								empSql = empSql + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "zhefangxishu=' ',";
							}
							if (textBox12.Text.Trim().Length != 0 && !(textBox12.Text.Trim() == "0"))
							{
								empSql = empSql + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "fangliang=' ',";
							}
							if (textBox1.Text.Trim().Length != 0 && !(textBox1.Text.Trim() == "0"))
							{
								empSql = empSql + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "pizhong=' ',";
							}
							if (label23.Text.Trim().Length != 0 && !(label23.Text.Trim() == "0"))
							{
								empSql = empSql + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
							}
							else
							{
								empSql += "jingzhong=' ',daxie=' ',";
							}
							if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
							{
								empSql = empSql + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
							}
							else
							{
								empSql += "maozhong=' ',";
							}
							if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
							{
								empSql = empSql + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
							}
							else
							{
								empSql += "lingkou=' ',";
							}
							if (shijikouliang == "0")
							{
								empSql += "shijikouliang=' ',";
							}
							else
							{
								empSql = empSql + "shijikouliang='" + shijikouliang + "',";
							}
							if (label38.Text.Trim().Length != 0 && !(label38.Text.Trim() == "0"))
							{
								empSql = empSql + "shizhong='" + label38.Text + "',";
							}
							else
							{
								empSql += "shizhong=' ',";
							}
						}
						catch
						{
						}
						// Only the pz side is filled: maozhongsibang and maozhongshijian are
						// written as a single space.
						empSql = empSql + "dayincishu='" + dayinci + "',kgdun='" + Form1denglu.main.kgdun + "',chehao='" + chehaoQuan.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian=' ',pizhongshijian='" + pizhongshijianl.Text.Trim() + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
						try
						{
							if (maozhongshijianl.Text.Trim().Length == 0)
							{
								empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
							}
							else if (pizhongshijianl.Text.Trim().Length == 0)
							{
								empSql = empSql + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
							}
							else
							{
								DateTime maoShijian = DateTime.Parse(maozhongshijianl.Text.Trim());
								DateTime piShijian = DateTime.Parse(pizhongshijianl.Text.Trim());
								if (maoShijian > piShijian)
								{
									empSql = empSql + ",chuchangshijian='" + maozhongshijianl.Text.Trim() + "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
								}
								else
								{
									empSql = empSql + ",chuchangshijian='" + pizhongshijianl.Text.Trim() + "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
								}
							}
						}
						catch
						{
						}
						empSql = empSql + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
						// Runs without its own try, so a failure jumps to the catch below and
						// skips the pizhs update and button changes.
						AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, empSql);
						Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
						Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
						Form1denglu.main.maopibangfei = "pi";
						if (liushuihaol.Text.Length > 0)
						{
							button4.Enabled = false;
							button4.BackColor = Color.Transparent;
							button5.BackColor = Color.Transparent;
							button5.Enabled = false;
							button6.Enabled = true;
							button6.BackColor = Color.PaleGreen;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("保存失败: " + ex.Message);
				}
			}
			// A disabled button5 is taken as the sign that a record was stored. It gates the
			// prepaid summary and the checkBox2 rows here, and the locking and notification steps
			// after the try.
			if (!button5.Enabled)
			{
				// With yucunyichulu set, Tishi shows the prepaid figures when bei7namenei is "1",
				// or when it is "11" and hetongyue is negative.
				if (yucunyichulu)
				{
					if (Form1denglu.main.bei7namenei == "1")
					{
						Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
						tishi.ShowDialog();
					}
					else if (Form1denglu.main.bei7namenei == "11" && hetongyue < 0.0)
					{
						Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
						tishi.ShowDialog();
					}
				}
				// For mz without zhuanhuanguo, or pz with it, the Duocizhuangxie dialog decides
				// whether an extra row is added, and only when label23 is positive. Any answer
				// other than "1" just unticks and disables checkBox2.
				if (checkBox2.Checked)
				{
					if ((maopi == "mz" && !zhuanhuanguo) || (maopi == "pz" && zhuanhuanguo))
					{
						try
						{
							if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0.0)
							{
								string yucunTishi = "";
								if (label44.Text.Contains("预存"))
								{
									yucunTishi = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
								}
								// jieguo starts at "8", so only an explicit "1" written back by
								// the dialog adds the row.
								string jieguo = "8";
								Duocizhuangxie duocizhuangxie = new Duocizhuangxie(chehaoQuan, textBox8.Text, textBox1.Text, label23.Text, yucunTishi, pizhongshijianl.Text);
								duocizhuangxie.ShowDialog(this, ref jieguo);
								if (jieguo == "1")
								{
									chanshengliushuihao();
									if (textBox5.Text.Trim().Length == 0)
									{
										textBox5.Text = "0";
									}
									if (textBox6.Text.Trim().Length == 0)
									{
										textBox6.Text = "0";
									}
									if (textBox7.Text.Trim().Length == 0)
									{
										textBox7.Text = "0";
									}
									// The extra row's jinxiaoliushui is a placeholder, not a
									// count. It is today's date followed by ----, or the
									// liushuihao text with dashes and " 00" removed plus " #---",
									// or ---- alone. Without suodingmaopi "1" it is liushuihaol
									// itself.
									string jinxiao = "";
									if (Form1denglu.main.suodingmaopi == "1")
									{
										if (Form1denglu.main.liushuiyangshi == "1")
										{
											jinxiao = DateTime.Now.ToString("yyyy-MM-dd ----");
										}
										else if (Form1denglu.main.liushuiyangshi == "3")
										{
											jinxiao = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
										}
										else
										{
											jinxiao = "----";
										}
									}
									else
									{
										jinxiao = liushuihaol.Text;
									}
									string piDaxie = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
									// The extra row gets the textBox8 value (×1000 unless kg) in
									// its pizhong column, with maozhong, jingzhong and feiyong 0
									// and wancheng '2'. Its yunfeidaxie is 皮重 plus one minute
									// before now.
									string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('" + kahao + "','" + tiaomacode + "',";
									sql = sql + "'" + bencicunshu + "','" + leijifahuo + "','" + piDaxie + "','0','" + tebieshu1 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiao + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0',";
									if (Form1denglu.main.kgdun == "kg")
									{
										sql = sql + "'" + double.Parse(textBox8.Text) + "',";
									}
									else
									{
										sql = sql + "'" + double.Parse(textBox8.Text) * 1000.0 + "',";
									}
									sql = sql + "'0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','0',' ','0','0','2','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
									MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
									checkBox2.Checked = false;
									checkBox2.Enabled = false;
								}
								else
								{
									checkBox2.Checked = false;
									checkBox2.Enabled = false;
									MessageBox.Show("保存净重成功！", "取消同时存为皮重");
								}
							}
						}
						catch
						{
						}
					}
					else if (maopi == "pz")
					{
						try
						{
							if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0.0)
							{
								chanshengliushuihao();
								if (textBox5.Text.Trim().Length == 0)
								{
									textBox5.Text = "0";
								}
								string jinxiao = "";
								if (Form1denglu.main.suodingmaopi == "1")
								{
									if (Form1denglu.main.liushuiyangshi == "1")
									{
										jinxiao = DateTime.Now.ToString("yyyy-MM-dd ----");
									}
									else if (Form1denglu.main.liushuiyangshi == "3")
									{
										jinxiao = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
									}
									else
									{
										jinxiao = "----";
									}
								}
								else
								{
									jinxiao = liushuihaol.Text;
								}
								string maoDaxie = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
								// Here the textBox1 value (×1000 unless kg) goes into the maozhong
								// column, with pizhong and jingzhong 0 and wancheng '0', and
								// yunfeidaxie starts with 毛重.
								string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + maoDaxie + "','" + tebieshu2 + "','0','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiao + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text + "','" + chehaoQuan.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "',";
								if (Form1denglu.main.kgdun == "kg")
								{
									sql = sql + "'" + double.Parse(textBox1.Text) + "',";
								}
								else
								{
									sql = sql + "'" + double.Parse(textBox1.Text) * 1000.0 + "',";
								}
								sql = sql + "'0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','0',' ','0','0','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
								AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
								MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
							}
						}
						catch
						{
						}
					}
				}
			}
			// The last statement inside the try, so an exception anywhere above skips it.
			checkBox1.Checked = false;
			checkBox1.Enabled = false;
		}
		catch (Exception ex)
		{
			MessageBox.Show("保存失败: " + ex.Message);
		}
		// Cleared after every call that did not return early, including one that threw, so the
		// next save builds yunfeidaxie from a new start time.
		Form1denglu.main.shijianqidian = "";
		// With jiluB "1", the flag for the scale named in textBox10 is cleared: baocunblg2 for
		// 2号秤, and baocunblg for any other text.
		if (Form1denglu.main.jiluB == "1")
		{
			if (textBox10.Text == "2号秤")
			{
				Form1denglu.main.baocunblg2 = false;
			}
			else
			{
				Form1denglu.main.baocunblg = false;
			}
		}
		// Follow-up steps that run only when button5 ended up disabled. LED output and the
		// yuzhuang update each have their own empty catch; gengxinhetong and the later calls do
		// not.
		if (!button5.Enabled)
		{
			try
			{
				zhixingLED();
			}
			catch
			{
			}
			try
			{
				if (Form1denglu.main.qiyongxp == "2")
				{
					// With qiyongxp "2", this plate's yuzhuang rows with beiyong3 0 are set to 1,
					// and the plate is removed from pizhs.
					string sql = "UPDATE yuzhuang set beiyong3 = 1 where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and beiyong3 = 0";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
					Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
				}
			}
			catch
			{
			}
			if (Form1denglu.main.qiyonghetong == "1")
			{
				gengxinhetong();
			}
			// Locks every numeric input and disables the selectors and helper buttons, leaving
			// focus on button6.
			textBox6.ReadOnly = true;
			textBox7.ReadOnly = true;
			textBox1.ReadOnly = true;
			textBox4.ReadOnly = true;
			textBox12.ReadOnly = true;
			textBox11.ReadOnly = true;
			textBox9.ReadOnly = true;
			textBox8.ReadOnly = true;
			textBox2.ReadOnly = true;
			textBox5.ReadOnly = true;
			textBox43.ReadOnly = true;
			textBox37.ReadOnly = true;
			textBox39.ReadOnly = true;
			textBox41.ReadOnly = true;
			textBox5.BackColor = Color.White;
			textBox6.BackColor = Color.White;
			textBox7.BackColor = Color.White;
			textBox1.BackColor = Color.White;
			textBox8.BackColor = Color.White;
			textBox4.BackColor = Color.White;
			textBox12.BackColor = Color.White;
			textBox11.BackColor = Color.White;
			textBox9.BackColor = Color.White;
			comboBox1.Enabled = false;
			comboBox2.Enabled = false;
			comboBox3.Enabled = false;
			comboBox4.Enabled = false;
			comboBox5.Enabled = false;
			comboBox6.Enabled = false;
			comboBox7.Enabled = false;
			comboBox8.Enabled = false;
			comboBox9.Enabled = false;
			comboBox11.Enabled = false;
			comboBox12.Enabled = false;
			button10.Enabled = false;
			button11.Enabled = false;
			button12.Enabled = false;
			button13.Enabled = false;
			button14.Enabled = false;
			button16.Enabled = false;
			button17.Enabled = false;
			button18.Enabled = false;
			button6.Focus();
			// Both upload flags are set only when qiyongyuancheng is "1", shangchuanmoshi is "0"
			// and label23 has text.
			if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
			{
				Form1denglu.main.Runningshangchuan = true;
				Form1denglu.main.shangchuan = true;
			}
			if (Form1denglu.main.bei3nei == "1")
			{
				bobaohanshu();
			}
			// Closes the form only when baocunguanbi is "1", label23 is empty or "0", and a
			// liushuihao is present; button5 is already disabled inside this block. data() still
			// runs after Close.
			if (Form1denglu.main.baocunguanbi == "1" && (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0") && liushuihaol.Text.Length > 0 && !button5.Enabled)
			{
				MessageBox.Show("保存成功!");
				Close();
			}
			Form1denglu.main.data();
		}
		// Independent of button5: with qiyongxiaoshou not "0" and a non-empty huayanlishui,
		// ChangeZhuangTai runs even after a failed save.
		if (Form1denglu.main.qiyongxiaoshou != "0" && huayanlishui.Trim().Length > 0)
		{
			ChangeZhuangTai(huayanlishui);
		}
		try
		{
			// The card label is cleared. In moshi "2", duankaiflg00 is reset and a fixed command
			// string is passed to zhixingPLCzhiling. Any failure in these steps is swallowed.
			lab_kaohao.Text = "";
			if (Form1denglu.main.moshi == "2")
			{
				Form1denglu.main.duankaiflg00 = false;
				Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
			}
		}
		catch
		{
		}
		// kongxianflg is raised when Ledneirong1[0] is "11" or Ledneirong1[2] is "1". This line is
		// outside any try, so Ledneirong1 needs at least three entries unless the first test
		// already succeeds.
		if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
		{
			Form1denglu.main.kongxianflg = true;
		}
	}
}
