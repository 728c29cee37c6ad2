/*
 * Saves a charging-settings dialog by reading its check boxes, radio buttons and text boxes and
 * writing the values back as SQL UPDATE statements. The same values are mirrored into fields of
 * the shared Form1denglu.main object. Statements run in this order: jinchuhuo, then Color, then
 * Gongsi, then a delete and optional re-insert in Guige, then the emp and emplianwang copies. The
 * later decisions read main fields that earlier steps have already changed. After saving, the
 * method refreshes the main window, closes this form and may restart the application. The key
 * handler lets one box accept only digits, dots and backspace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class Duiwaishoufei : ImeForm
	{
		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
		/// O'Neil becomes O''Neil.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			// A null value is returned as null rather than throwing, so callers concatenating it
			// get an empty piece in the SQL text.
			if (value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}
		/// <summary>
		/// Builds and runs several SQL statements one after another with no transaction. If
		/// anything throws midway, the statements already executed and the main fields already
		/// assigned keep their new values, and control jumps to the catch at the end.
		/// </summary>
		private void baocunhanshu()
		{
			try
			{
				// An empty box is written back as "0" so the bei4jin value stored below is never
				// blank.
				if (this.textBox25.Text.Trim().Length == 0)
				{
					this.textBox25.Text = "0";
				}
				String sql2;
				// sql2 first holds the jinchuhuo statement. The same variable is reused for the
				// Gongsi statement after this one is executed.
				sql2 = "UPDATE jinchuhuo set koukuanname='" + EscapeSqlText(this.textBox27.Text) + "',";
				// main.koukuanname is updated here, before the guigename checks further down read
				// it, so those checks see the new text.
				Form1denglu.main.koukuanname = this.textBox27.Text;
				// checkBox15 wins over checkBox12. With neither checked the mode is '0'.
				if (this.checkBox15.Checked == true)
				{
					sql2 = sql2 + "qiyongkouhuokuan = '1',";
					Form1denglu.main.qiyongkouhuokuan = "1";
				}
				else if (this.checkBox12.Checked == true)
				{
					sql2 = sql2 + "qiyongkouhuokuan = '2',";
					Form1denglu.main.qiyongkouhuokuan = "2";
				}
				else
				{
					sql2 = sql2 + " qiyongkouhuokuan = '0',";
					Form1denglu.main.qiyongkouhuokuan = "0";
				}
				// bei4jin is stored as quoted text, not as a number, so any text in textBox25 is
				// accepted here.
				sql2 = sql2 + " bei4jin = '" + EscapeSqlText(this.textBox25.Text) + "',";
				Form1denglu.main.bei4jin = this.textBox25.Text;
				if (this.checkBox14.Checked == true)
				{
					sql2 = sql2 + "fajianbaocun= '11',";
					Form1denglu.main.fajianbaocun = "11";
				}
				else
				{
					sql2 = sql2 + " fajianbaocun= '0',";
					Form1denglu.main.fajianbaocun = "0";
				}


				// erliannei is only reset when checkBox21 is off; when it is on, the column keeps
				// its current value.
				if (this.checkBox21.Checked == false)
				{
					Form1denglu.main.erliannei = "0";
					sql2 = sql2 + "erliannei ='0',";
				}



				// danjiajin is '1' if any one of checkBox21, checkBox18 or checkBox2 is checked,
				// and '0' only when all three are clear.
				if (this.checkBox21.Checked == false && this.checkBox18.Checked == false && this.checkBox2.Checked == false)
				{
					sql2 = sql2 + " danjiajin = '0',";
					Form1denglu.main.danjiajin = "0";
				}
				else
				{
					sql2 = sql2 + " danjiajin = '1',";
					Form1denglu.main.danjiajin = "1";
				}

				// kouhuokuanjin needs checkBox21 plus one deduction option; checkBox15 is tested
				// before checkBox12, matching the qiyongkouhuokuan choice above.
				if (this.checkBox15.Checked == true && this.checkBox21.Checked == true)
				{
					sql2 = sql2 + " kouhuokuanjin = '1',";
					Form1denglu.main.kouhuokuanjin = "1";
				}
				else if (this.checkBox12.Checked == true && this.checkBox21.Checked == true)
				{
					sql2 = sql2 + " kouhuokuanjin = '2',";
					Form1denglu.main.kouhuokuanjin = "2";
				}
				else
				{
					sql2 = sql2 + " kouhuokuanjin = '0',";
					Form1denglu.main.kouhuokuanjin = "0";
				}
				// These three checks read main.qiyongguige and related flags as they were before
				// this save; qiyongguige may be set to "1" later in the method.
				if (Form1denglu.main.qiyongguige == "0")
				{
					sql2 = sql2 + " guigejin = '0',";
					Form1denglu.main.guigejin = "0";
				}
				if (Form1denglu.main.qiyonglingkou == "0")
				{
					sql2 = sql2 + " kou1jin = '0',";
					Form1denglu.main.kou1jin = "0";
				}
				if (Form1denglu.main.qiyongkou2 == "0")
				{
					sql2 = sql2 + " kou2jin = '0',";
					Form1denglu.main.kou2jin = "0";
				}
				
				// pinmingjin is the last clause and has no trailing comma, so every clause
				// appended before it must end with a comma.
				sql2 = sql2 + " pinmingjin = '1'";
				Form1denglu.main.pinmingjin = "1";
				// Runs the jinchuhuo statement before any numeric parsing below, so a parse
				// failure later still leaves this update applied.
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
				if (this.textBox57.Text.Trim().Length == 0)
				{
					this.textBox57.Text = "0";
				}
				if (this.textBox58.Text.Trim().Length == 0)
				{
					this.textBox58.Text = "0";
				}
				if (this.textBox59.Text.Trim().Length == 0)
				{
					this.textBox59.Text = "0";
				}
				if (this.textBox60.Text.Trim().Length == 0)
				{
					this.textBox60.Text = "0";
				}
				if (this.textBox61.Text.Trim().Length == 0)
				{
					this.textBox61.Text = "0";
				}
				if (this.textBox62.Text.Trim().Length == 0)
				{
					this.textBox62.Text = "0";
				}
				if (this.textBox63.Text.Trim().Length == 0)
				{
					this.textBox63.Text = "0";
				}
				if (this.textBox64.Text.Trim().Length == 0)
				{
					this.textBox64.Text = "0";
				}
				if (this.textBox7.Text.Trim().Length == 0)
				{
					this.textBox7.Text = "0";
				}
				if (this.textBox1.Text.Trim().Length == 0)
				{
					this.textBox1.Text = "0";
				}
				if (this.textBox8.Text.Trim().Length == 0)
				{
					this.textBox8.Text = "0";
				}
				if (this.textBox19.Text.Trim().Length == 0)
				{
					this.textBox19.Text = "0";
				}
				if (this.textBox15.Text.Trim().Length == 0)
				{
					this.textBox15.Text = "0";
				}
				if (this.textBox20.Text.Trim().Length == 0)
				{
					this.textBox20.Text = "0";
				}
				if (this.textBox21.Text.Trim().Length == 0)
				{
					this.textBox21.Text = "0";
				}


				// From here sql2 is the Gongsi statement. Its clauses are collected across the
				// rest of the method and run only at the end.
				sql2 = "UPDATE Gongsi set ";
				// This combined condition (checkBox6 with checkBox21, or checkBox18 with
				// checkBox11) recurs below for guanlianguige, the guigename choice and
				// qiyongchexing. If it fails and yunfeixiao is not "0", guigexiala is left
				// untouched.
				if ((this.checkBox6.Checked == true && this.checkBox21.Checked == true) || (this.checkBox18.Checked == true && this.checkBox11.Checked == true))
				{
					sql2 = sql2 + " guigexiala = '1',";
					Form1denglu.main.guigexiala = "1";
				}
				else if (Form1denglu.main.yunfeixiao == "0")
				{
					sql2 = sql2 + " guigexiala = '0',";
					Form1denglu.main.guigexiala = "0";
				}



				String sql;
				// sql holds the Color statement. Every clause added to it ends with a comma except
				// jiluG, which both branches below append last.
				sql = " UPDATE Color set morendanjia='" + EscapeSqlText(this.textBox21.Text) + "',";
				// Under the combined condition guanlianguige is cleared. qiyongguanlian is cleared
				// as well only when main.qiyongbei1 is "0".
				if ((this.checkBox6.Checked == true && this.checkBox21.Checked == true) || (this.checkBox18.Checked == true && this.checkBox11.Checked == true))
				{
					sql = sql + "guanlianguige ='0',";
					Form1denglu.main.guanlianguige = "0";
					if (Form1denglu.main.qiyongbei1 == "0")
					{
						sql = sql + "qiyongguanlian ='0',";
						Form1denglu.main.qiyongguanlian = "0";
					}
				}
				// textBox21 was defaulted to "0" above, so an empty box gives 0.0 here.
				// Non-numeric text throws and goes to the catch at the end.
				Form1denglu.main.morendanjia = Convert.ToDouble(this.textBox21.Text.Trim());
				// duodanjia needs both checkBox9 and radioButton5; guigeduodanjia below needs
				// checkBox10 and radioButton9.
				if (this.checkBox9.Checked == true && this.radioButton5.Checked == true)
				{
					Form1denglu.main.duodanjia = "1";
					sql = sql + "duodanjia= '1',";
				}
				else
				{
					Form1denglu.main.duodanjia = "0";
					sql = sql + "duodanjia= '0',";
				}
				if (this.checkBox10.Checked == true && this.radioButton9.Checked == true)
				{
					Form1denglu.main.guigeduodanjia = "1";
					sql = sql + "guigeduodanjia= '1',";
				}
				else
				{
					Form1denglu.main.guigeduodanjia = "0";
					sql = sql + "guigeduodanjia= '0',";
				}
				// When main.crm is true, jiluR is written as '10' without touching any main field.
				if (Form1denglu.main.crm == true)
				{
					sql = sql + "jiluR='10',";
				}
				if (this.checkBox17.Checked == true && this.checkBox21.Checked == true)
				{
					Form1denglu.main.kehuliandanjia = "1";
					sql = sql + "kehuliandanjia= '1',";
				}
				else
				{
					Form1denglu.main.kehuliandanjia = "0";
					sql = sql + "kehuliandanjia= '0',";
				}
				// radioButton12 gives '0' and radioButton10 gives '1'. Any other state, including
				// neither checked, gives '2'.
				if (this.radioButton12.Checked == true)
				{
					Form1denglu.main.shoufeimoshi2 = "0";
					sql = sql + "shoufeimoshi2= '0',";
				}
				else if (this.radioButton10.Checked == true)
				{
					Form1denglu.main.shoufeimoshi2 = "1";
					sql = sql + "shoufeimoshi2= '1',";
				}
				else
				{
					Form1denglu.main.shoufeimoshi2 = "2";
					sql = sql + "shoufeimoshi2= '2',";
				}
				// Swaps the guigecixu and danweicixu order values only when they are currently 3
				// and 2 with pinmingcixu 1. Afterwards they are 2 and 3, so running the save again
				// does not swap back.
				if (this.checkBox21.Checked == true && this.radioButton9.Checked == true && Form1denglu.main.guigecixu == "3" && Form1denglu.main.danweicixu == "2" && Form1denglu.main.pinmingcixu == "1")
				{
					sql = sql + " guigecixu = '2',danweicixu='3',";
					Form1denglu.main.guigecixu = "2";
					Form1denglu.main.danweicixu = "3";
				}

				// checkBox21 decides qiyongdanjia and jiluG and picks which guigename rules apply.
				// Those guigename clauses go into the Gongsi statement, not the Color one.
				if (this.checkBox21.Checked == true)
				{
					sql2 = sql2 + " qiyongdanjia='1',";
					Form1denglu.main.qiyongdanjia = "1";

					// checkBox21 is already known to be checked here, so this amounts to checkBox6
					// being clear and the checkBox18/checkBox11 pair not both checked.
					if (!(this.checkBox6.Checked == true && this.checkBox21.Checked == true) && !(this.checkBox18.Checked == true && this.checkBox11.Checked == true))
					{
						// Without radioButton9, guigename may move back to the "备注" literal. With
						// radioButton9, the "规格" family of literals is chosen instead.
						if (!(this.checkBox21.Checked == true && this.radioButton9.Checked == true))
						{
							// Renames guigename to "备注" only if yunfeixiao is "0", guigename
							// currently holds one of the two "车型" literals, and no other name
							// field already uses "备注". Otherwise guigename is left unchanged.
							if (Form1denglu.main.yunfeixiao == "0" && (Form1denglu.main.guigename == "车型" || Form1denglu.main.guigename == "车型选择") && !(Form1denglu.main.fangliangxishuname == "备注" || Form1denglu.main.sunhaoname == "备注" || Form1denglu.main.yuanfaname == "备注" || Form1denglu.main.kouliangname == "备注" || Form1denglu.main.jingzhongname == "备注" || Form1denglu.main.pizhongname == "备注" || Form1denglu.main.maozhongname == "备注" || Form1denglu.main.koukuanname == "备注" || Form1denglu.main.yundanjianame == "备注" || Form1denglu.main.yunfeiname == "备注" || Form1denglu.main.fangliangname == "备注" || Form1denglu.main.bangfeiname == "备注" || Form1denglu.main.danjianame == "备注" || Form1denglu.main.pinmingname == "备注" || Form1denglu.main.danweiname == "备注" || Form1denglu.main.bei1name == "备注" || Form1denglu.main.bei2name == "备注" || Form1denglu.main.bei3name == "备注" || Form1denglu.main.bei4name == "备注" || Form1denglu.main.bei5name == "备注" || Form1denglu.main.bei6name == "备注" || Form1denglu.main.bei7name == "备注"))
							{
								sql2 = sql2 + " guigename='备注',";
								Form1denglu.main.guigename = "备注";
							}
						}
						else
						{
							// Picks the plain "规格" literal when no other name field uses it. If
							// one does, the longer "规格选择" literal is used so two fields never
							// share the same label.
							if (
								Form1denglu.main.shizhongname != "规格"
								&& Form1denglu.main.fangliangxishuname != "规格"
								&& Form1denglu.main.sunhaoname != "规格"
								&& Form1denglu.main.yuanfaname != "规格"
								&& Form1denglu.main.kouliangname != "规格"
								&& Form1denglu.main.jingzhongname != "规格"
								&& Form1denglu.main.pizhongname != "规格"
								&& Form1denglu.main.maozhongname != "规格"
								&& Form1denglu.main.koukuanname != "规格"
								&& Form1denglu.main.yundanjianame != "规格"
								&& Form1denglu.main.yunfeiname != "规格"
								&& Form1denglu.main.fangliangname != "规格"
								&& Form1denglu.main.bangfeiname != "规格"
								&& Form1denglu.main.danjianame != "规格"
								&& Form1denglu.main.pinmingname != "规格"
								&& Form1denglu.main.danweiname != "规格"
								&& Form1denglu.main.bei1name != "规格"
								&& Form1denglu.main.bei2name != "规格"
								&& Form1denglu.main.bei3name != "规格"
								&& Form1denglu.main.bei4name != "规格"
								&& Form1denglu.main.bei5name != "规格"
								&& Form1denglu.main.bei6name != "规格"
								&& Form1denglu.main.bei7name != "规格")
							{
								sql2 = sql2 + " guigename='规格',";
								Form1denglu.main.guigename = "规格";
							}
							else
							{
								sql2 = sql2 + " guigename='规格选择',";
								Form1denglu.main.guigename = "规格选择";
							}
						}

					}
					else
					{
						// Same rule with the "车型" literals: the plain one if free among all name
						// fields, otherwise "车型选择". For example, if bei2name is "车型", guigename
						// becomes "车型选择".
						if (
							Form1denglu.main.shizhongname != "车型"
							&& Form1denglu.main.fangliangxishuname != "车型"
							&& Form1denglu.main.sunhaoname != "车型"
							&& Form1denglu.main.yuanfaname != "车型"
							&& Form1denglu.main.kouliangname != "车型"
							&& Form1denglu.main.jingzhongname != "车型"
							&& Form1denglu.main.pizhongname != "车型"
							&& Form1denglu.main.maozhongname != "车型"
							&& Form1denglu.main.koukuanname != "车型"
							&& Form1denglu.main.yundanjianame != "车型"
							&& Form1denglu.main.yunfeiname != "车型"
							&& Form1denglu.main.fangliangname != "车型"
							&& Form1denglu.main.bangfeiname != "车型"
							&& Form1denglu.main.danjianame != "车型"
							&& Form1denglu.main.pinmingname != "车型"
							&& Form1denglu.main.danweiname != "车型"
							&& Form1denglu.main.bei1name != "车型"
							&& Form1denglu.main.bei2name != "车型"
							&& Form1denglu.main.bei3name != "车型"
							&& Form1denglu.main.bei4name != "车型"
							&& Form1denglu.main.bei5name != "车型"
							&& Form1denglu.main.bei6name != "车型"
							&& Form1denglu.main.bei7name != "车型")
						{
							sql2 = sql2 + " guigename='车型',";
							Form1denglu.main.guigename = "车型";
						}
						else
						{
							sql2 = sql2 + " guigename='车型选择',";
							Form1denglu.main.guigename = "车型选择";
						}
					}

					// jiluG is the last Color clause and has no trailing comma.
					if (this.radioButton3.Checked == true)
					{
						sql = sql + " jiluG = '1' ";
						Form1denglu.main.jiluG = "1";
					}
					else
					{
						sql = sql + " jiluG = '0' ";
						Form1denglu.main.jiluG = "0";
					}
				}
				else
				{
					// When checkBox21 is off, the checkBox18/checkBox11 pair takes the "车型" rule.
					// Otherwise, when yunfeixiao is "0", the revert to "备注" is tried.
					if (this.checkBox18.Checked == true && this.checkBox11.Checked == true)
					{
						if (
							Form1denglu.main.shizhongname != "车型"
							&& Form1denglu.main.fangliangxishuname != "车型"
							&& Form1denglu.main.sunhaoname != "车型"
							&& Form1denglu.main.yuanfaname != "车型"
							&& Form1denglu.main.kouliangname != "车型"
							&& Form1denglu.main.jingzhongname != "车型"
							&& Form1denglu.main.pizhongname != "车型"
							&& Form1denglu.main.maozhongname != "车型"
							&& Form1denglu.main.koukuanname != "车型"
							&& Form1denglu.main.yundanjianame != "车型"
							&& Form1denglu.main.yunfeiname != "车型"
							&& Form1denglu.main.fangliangname != "车型"
							&& Form1denglu.main.bangfeiname != "车型"
							&& Form1denglu.main.danjianame != "车型"
							&& Form1denglu.main.pinmingname != "车型"
							&& Form1denglu.main.danweiname != "车型"
							&& Form1denglu.main.bei1name != "车型"
							&& Form1denglu.main.bei2name != "车型"
							&& Form1denglu.main.bei3name != "车型"
							&& Form1denglu.main.bei4name != "车型"
							&& Form1denglu.main.bei5name != "车型"
							&& Form1denglu.main.bei6name != "车型"
							&& Form1denglu.main.bei7name != "车型")
						{
							sql2 = sql2 + " guigename='车型',";
							Form1denglu.main.guigename = "车型";
						}
						else
						{
							sql2 = sql2 + " guigename='车型选择',";
							Form1denglu.main.guigename = "车型选择";
						}
					}
					else if (Form1denglu.main.yunfeixiao == "0")
					{
						// The revert only applies when guigename currently holds one of the two
						// "车型" literals, so custom labels are kept.
						if (Form1denglu.main.guigename == "车型" || Form1denglu.main.guigename == "车型选择")
						{
							if (!(Form1denglu.main.fangliangxishuname == "备注" || Form1denglu.main.sunhaoname == "备注" || Form1denglu.main.yuanfaname == "备注" || Form1denglu.main.kouliangname == "备注" || Form1denglu.main.jingzhongname == "备注" || Form1denglu.main.pizhongname == "备注" || Form1denglu.main.maozhongname == "备注" || Form1denglu.main.koukuanname == "备注" || Form1denglu.main.yundanjianame == "备注" || Form1denglu.main.yunfeiname == "备注" || Form1denglu.main.fangliangname == "备注" || Form1denglu.main.bangfeiname == "备注" || Form1denglu.main.danjianame == "备注" || Form1denglu.main.pinmingname == "备注" || Form1denglu.main.danweiname == "备注" || Form1denglu.main.bei1name == "备注" || Form1denglu.main.bei2name == "备注" || Form1denglu.main.bei3name == "备注" || Form1denglu.main.bei4name == "备注" || Form1denglu.main.bei5name == "备注" || Form1denglu.main.bei6name == "备注" || Form1denglu.main.bei7name == "备注"))
							{
								sql2 = sql2 + " guigename='备注',";
								Form1denglu.main.guigename = "备注";
							}
						}
					}
					// With checkBox21 off, qiyongdanjia and jiluG are both forced to '0'.
					sql2 = sql2 + " qiyongdanjia='0',";
					Form1denglu.main.qiyongdanjia = "0";
					sql = sql + " jiluG = '0' ";
					Form1denglu.main.jiluG = "0";
				}
					
				// Runs the Color statement. It always ends with the jiluG clause, since both
				// checkBox21 branches append it.
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

				// The combined condition enables both qiyongchexing and qiyongguige. Otherwise
				// only qiyongchexing is cleared and qiyongguige keeps its value.
				if (this.checkBox6.Checked == true && this.checkBox21.Checked == true || this.checkBox18.Checked == true && this.checkBox11.Checked == true)
				{
					sql2 = sql2 + " qiyongchexing='1',";
					Form1denglu.main.qiyongchexing = "1";
					sql2 = sql2 + " qiyongguige='1',";
					Form1denglu.main.qiyongguige = "1";
				}
				else
				{
					sql2 = sql2 + " qiyongchexing='0',";
					Form1denglu.main.qiyongchexing = "0";
				}
				// qiyonglingdan needs checkBox21 or checkBox18 on; checkBox13 takes priority over
				// checkBox16.
				if (this.checkBox13.Checked == true && (this.checkBox21.Checked == true || this.checkBox18.Checked == true))
				{
					sql2 = sql2 + " qiyonglingdan='1',";
					Form1denglu.main.qiyonglingdan = "1";
				}
				else if (this.checkBox16.Checked == true && (this.checkBox21.Checked == true || this.checkBox18.Checked == true))
				{
					sql2 = sql2 + " qiyonglingdan='2',";
					Form1denglu.main.qiyonglingdan = "2";
				}
				else
				{
					sql2 = sql2 + " qiyonglingdan='0',";
					Form1denglu.main.qiyonglingdan = "0";
				}
				// The first checked box in the order checkBox4, checkBox3, checkBox7, checkBox8
				// sets renqing to 1 to 4, and 0 if none is checked.
				if (this.checkBox4.Checked == true)
				{
					sql2 = sql2 + " renqing='1',";
					Form1denglu.main.renqing = "1";
				}
				else if (this.checkBox3.Checked == true)
				{
					sql2 = sql2 + " renqing='2',";
					Form1denglu.main.renqing = "2";
				}
				else if (this.checkBox7.Checked == true)
				{
					sql2 = sql2 + " renqing='3',";
					Form1denglu.main.renqing = "3";
				}
				else if (this.checkBox8.Checked == true)
				{
					sql2 = sql2 + " renqing='4',";
					Form1denglu.main.renqing = "4";
				}
				else
				{
					sql2 = sql2 + " renqing='0',";
					Form1denglu.main.renqing = "0";
				}
				if (this.checkBox1.Checked == true)
				{
					sql2 = sql2 + " renqing11='1',";
					Form1denglu.main.renqing11 = "1";
				}
				else
				{
					sql2 = sql2 + " renqing11='0',";
					Form1denglu.main.renqing11 = "0";
				}
				// radioButton5 and the fallback both give '2', so only radioButton4 ('0') and
				// radioButton9 ('3') differ from the default.
				if (this.radioButton4.Checked == true)
				{
					sql2 = sql2 + " zhijiedanjia='0',";
					Form1denglu.main.zhijiedanjia = "0";
				}
				else if (this.radioButton5.Checked == true)
				{
					sql2 = sql2 + " zhijiedanjia='2',";
					Form1denglu.main.zhijiedanjia = "2";
				}
				else if (this.radioButton9.Checked == true)
				{
					sql2 = sql2 + " zhijiedanjia='3',";
					Form1denglu.main.zhijiedanjia = "3";
				}
				else
				{
					sql2 = sql2 + " zhijiedanjia='2',";
					Form1denglu.main.zhijiedanjia = "2";
				}
				// The combo text is trimmed and stored as text, both in the column and in
				// main.jinexiaoshuwei.
				sql2 = sql2 + " jinexiaoshuwei ='" + EscapeSqlText(this.comboBox1.Text.Trim()) + "',";
				Form1denglu.main.jinexiaoshuwei = this.comboBox1.Text.Trim();
				if (this.radioButton1.Checked == true)
				{
					sql2 = sql2 + " kgdunshoufei='kg',";
					Form1denglu.main.kgdunshoufei = "kg";
				}
				else
				{
					sql2 = sql2 + " kgdunshoufei='吨',";
					Form1denglu.main.kgdunshoufei = "吨";
				}
				if (this.checkBox5.Checked == true)
				{
					sql2 = sql2 + " shijindanjia='1',";
					Form1denglu.main.shijindanjia = "1";
				}
				else
				{
					sql2 = sql2 + " shijindanjia='0',";
					Form1denglu.main.shijindanjia = "0";
				}
				// checkBox18 alone gives kaiqishoufei 3 and bei33 0. Both boxes give kaiqishoufei
				// 0 and bei33 1, and any other combination gives 0 and 0. main.bei33 decides the
				// Guige insert after the Gongsi update.
				if (this.checkBox18.Checked == true && this.checkBox21.Checked == false)
				{
					sql2 = sql2 + " kaiqishoufei='3',";
					Form1denglu.main.kaiqishoufei = "3";
					sql2 = sql2 + " bei33='0',";
					Form1denglu.main.bei33 = 0;
				}
				else if (this.checkBox18.Checked == true && this.checkBox21.Checked == true)
				{
					sql2 = sql2 + " kaiqishoufei='0',";
					Form1denglu.main.kaiqishoufei = "0";
					sql2 = sql2 + " bei33='1',";
					Form1denglu.main.bei33 = 1;
				}
				else
				{
					sql2 = sql2 + " kaiqishoufei='0',";
					Form1denglu.main.kaiqishoufei = "0";
					sql2 = sql2 + " bei33='0',";
					Form1denglu.main.bei33 = 0;
				}
				// textBox69 is not in the defaulting list above, so an empty or non-numeric value
				// throws here. The parsed double is turned back into text with current culture
				// formatting before being quoted.
				sql2 = sql2 + " bilishoufei='" + Convert.ToDouble(this.textBox69.Text.Trim()) + "',";
				Form1denglu.main.bilishoufei = Convert.ToDouble(this.textBox69.Text.Trim());
				sql2 = sql2 + " baodi11='" + EscapeSqlText(this.textBox67.Text.Trim()) + "',";
				Form1denglu.main.baodi11 = this.textBox67.Text.Trim();
				sql2 = sql2 + " baodi12='" + EscapeSqlText(this.textBox66.Text.Trim()) + "',";
				Form1denglu.main.baodi12 = this.textBox66.Text.Trim();
				sql2 = sql2 + " baodifei1='" + EscapeSqlText(this.textBox68.Text.Trim()) + "',";
				Form1denglu.main.baodifei1 = this.textBox68.Text.Trim();
				sql2 = sql2 + " baodi21='" + EscapeSqlText(this.textBox64.Text.Trim()) + "',";
				Form1denglu.main.baodi21 = this.textBox64.Text.Trim();
				sql2 = sql2 + " baodi22='" + EscapeSqlText(this.textBox63.Text.Trim()) + "',";
				Form1denglu.main.baodi22 = this.textBox63.Text.Trim();
				sql2 = sql2 + " baodifei2='" + EscapeSqlText(this.textBox65.Text.Trim()) + "',";
				Form1denglu.main.baodifei2 = this.textBox65.Text.Trim();
				// Each numeric box is parsed twice, once for the SQL text and once for the main
				// field. An input of "12.50" is written as '12.5' and stored as 12.5.
				sql2 = sql2 + " fenduan7='" + Convert.ToDouble(this.textBox61.Text.Trim()) + "',";
				Form1denglu.main.fenduan7 = Convert.ToDouble(this.textBox61.Text.Trim());
				sql2 = sql2 + " fenduan9='" + Convert.ToDouble(this.textBox60.Text.Trim()) + "',";
				Form1denglu.main.fenduan9 = Convert.ToDouble(this.textBox60.Text.Trim());
				sql2 = sql2 + " qian2='" + Convert.ToDouble(this.textBox62.Text.Trim()) + "',";
				Form1denglu.main.qian2 = Convert.ToDouble(this.textBox62.Text.Trim());
				sql2 = sql2 + " fenduan11='" + Convert.ToDouble(this.textBox58.Text.Trim()) + "',";
				Form1denglu.main.fenduan11 = Convert.ToDouble(this.textBox58.Text.Trim());
				sql2 = sql2 + " fenduan13='" + Convert.ToDouble(this.textBox57.Text.Trim()) + "',";
				Form1denglu.main.fenduan13 = Convert.ToDouble(this.textBox57.Text.Trim());
				sql2 = sql2 + " qian3='" + Convert.ToDouble(this.textBox59.Text.Trim()) + "',";
				Form1denglu.main.qian3 = Convert.ToDouble(this.textBox59.Text.Trim());
				sql2 = sql2 + " fenduan15='" + Convert.ToDouble(this.textBox7.Text.Trim()) + "',";
				Form1denglu.main.fenduan15 = Convert.ToDouble(this.textBox7.Text.Trim());
				sql2 = sql2 + " fenduan17='" + Convert.ToDouble(this.textBox1.Text.Trim()) + "',";
				Form1denglu.main.fenduan17 = Convert.ToDouble(this.textBox1.Text.Trim());
				sql2 = sql2 + " qian55='" + Convert.ToDouble(this.textBox8.Text.Trim()) + "',";
				Form1denglu.main.qian55 = Convert.ToDouble(this.textBox8.Text.Trim());
				sql2 = sql2 + " fenduan19='" + Convert.ToDouble(this.textBox19.Text.Trim()) + "',";
				Form1denglu.main.fenduan19 = Convert.ToDouble(this.textBox19.Text.Trim());
				sql2 = sql2 + " fenduan21='" + Convert.ToDouble(this.textBox15.Text.Trim()) + "',";
				Form1denglu.main.fenduan21 = Convert.ToDouble(this.textBox15.Text.Trim());
				sql2 = sql2 + " qian66='" + Convert.ToDouble(this.textBox20.Text.Trim()) + "',";
				Form1denglu.main.qian66 = Convert.ToDouble(this.textBox20.Text.Trim());
				// chongfu is only ever set to '2' here, when checkBox18 and radioButton7 are both
				// checked; otherwise it keeps its value.
				if (this.checkBox18.Checked == true && this.radioButton7.Checked == true)
				{
					sql2 = sql2 + " chongfu = '2',";
					Form1denglu.main.chongfu = "2";
				}

				// This weight clause has no trailing comma and must remain the last clause of the
				// Gongsi statement.
				if (this.radioButton7.Checked == true)
				{
					sql2 = sql2 + " maozhongshoufei='0',zongzhongshoufei='1' , jingzhongshoufei='0' ";
					Form1denglu.main.zongzhongshoufei = "1";
					Form1denglu.main.jingzhongshoufei = "0";
					Form1denglu.main.maozhongshoufei = "0";
				}else if (this.radioButton6.Checked == true)
				{
					sql2 = sql2 + " maozhongshoufei='0',zongzhongshoufei='0' , jingzhongshoufei='1' ";
					Form1denglu.main.zongzhongshoufei = "0";
					Form1denglu.main.jingzhongshoufei = "1";
					Form1denglu.main.maozhongshoufei = "0";
				}
				else if (this.radioButton8.Checked == true)
				{
				sql2 = sql2 + " maozhongshoufei='1',zongzhongshoufei='0',jingzhongshoufei='0'";
				Form1denglu.main.maozhongshoufei = "1";
				Form1denglu.main.jingzhongshoufei = "0";
					Form1denglu.main.zongzhongshoufei = "0";
				}
				// Runs the Gongsi statement built from "UPDATE Gongsi set " plus every clause
				// collected since then.
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
				string sql3;
				// Removes every Guige row with this name before any re-insert, so at most one such
				// row is left afterwards.
				sql3 = "DELETE FROM guige where name='代磅收费'";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
				// The row is recreated only when both checkBox18 and checkBox21 set bei33 to 1.
				if (Form1denglu.main.bei33 == 1)
				{
					string sql4;
					sql4 = "INSERT INTO Guige(name,leibie,danjia,jine,zhujifu)VALUES('代磅收费','[默认显示]','0','0','_')";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);
				}
				// Copies the label fields into emp. koukuanname comes from textBox27 while the
				// rest come from main, whose guigename may have just changed. Errors are
				// swallowed.
				try
				{
					string sql2guanxi = "UPDATE emp set yundanjianame='" + EscapeSqlText(Form1denglu.main.yundanjianame) + "',yunfeiname='" + EscapeSqlText(Form1denglu.main.yunfeiname) + "',kouyunfeiname='" + EscapeSqlText(Form1denglu.main.kouyunfeiname) + "',koukuanname='" + EscapeSqlText(this.textBox27.Text) + "',dianhua='" + EscapeSqlText(Form1denglu.main.dianhua) + "',pinmingname='" + EscapeSqlText(Form1denglu.main.pinmingname) + "',danweiname='" + EscapeSqlText(Form1denglu.main.danweiname) + "',danjianame='" + EscapeSqlText(Form1denglu.main.danjianame) + "',bei1name='" + EscapeSqlText(Form1denglu.main.bei1name) + "',bangfeiname='" + EscapeSqlText(Form1denglu.main.bangfeiname) + "',guigename='" + EscapeSqlText(Form1denglu.main.guigename) + "',dibuwenzi='" + EscapeSqlText(Form1denglu.main.dibuwenzi) + "',sunhaoname='" + EscapeSqlText(Form1denglu.main.sunhaoname) + "',yuanfaname='" + EscapeSqlText(Form1denglu.main.yuanfaname) + "',";
					sql2guanxi = sql2guanxi + "bei3name='" + EscapeSqlText(Form1denglu.main.bei3name) + "',bei4name='" + EscapeSqlText(Form1denglu.main.bei4name) + "',bei5name='" + EscapeSqlText(Form1denglu.main.bei5name) + "',paichetaitou='" + EscapeSqlText(Form1denglu.main.paichetaitou) + "',taitou='" + EscapeSqlText(Form1denglu.main.taitou) + "',";
					sql2guanxi = sql2guanxi + "fangliangxishuname='" + EscapeSqlText(Form1denglu.main.fangliangxishuname) + "',fangliangname='" + EscapeSqlText(Form1denglu.main.fangliangname) + "',yilian='" + EscapeSqlText(Form1denglu.main.yilian) + "',erlian='" + EscapeSqlText(Form1denglu.main.erlian) + "',sanlian='" + EscapeSqlText(Form1denglu.main.sanlian) + "',";
					sql2guanxi = sql2guanxi + "silian='" + EscapeSqlText(Form1denglu.main.silian) + "',wulian='" + EscapeSqlText(Form1denglu.main.wulian) + "',siji='" + EscapeSqlText(Form1denglu.main.siji) + "',jianbang='" + EscapeSqlText(Form1denglu.main.jianbang) + "',baoguan='" + EscapeSqlText(Form1denglu.main.baoguan) + "',";
					sql2guanxi = sql2guanxi + "gongsiname='" + EscapeSqlText(Form1denglu.main.gongsiname) + "'";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2guanxi);
					// The second connection is tried only after the first update succeeds, since a
					// throw skips straight to the empty catch.
					AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql2guanxi);
				}
				catch
				{
				}
				// The same column set is written to emplianwang on the main connection only, also
				// ignoring errors.
				try
				{
					string sql2guanxi = "UPDATE emplianwang set yundanjianame='" + EscapeSqlText(Form1denglu.main.yundanjianame) + "',yunfeiname='" + EscapeSqlText(Form1denglu.main.yunfeiname) + "',kouyunfeiname='" + EscapeSqlText(Form1denglu.main.kouyunfeiname) + "',koukuanname='" + EscapeSqlText(this.textBox27.Text) + "',dianhua='" + EscapeSqlText(Form1denglu.main.dianhua) + "',pinmingname='" + EscapeSqlText(Form1denglu.main.pinmingname) + "',danweiname='" + EscapeSqlText(Form1denglu.main.danweiname) + "',danjianame='" + EscapeSqlText(Form1denglu.main.danjianame) + "',bei1name='" + EscapeSqlText(Form1denglu.main.bei1name) + "',bangfeiname='" + EscapeSqlText(Form1denglu.main.bangfeiname) + "',guigename='" + EscapeSqlText(Form1denglu.main.guigename) + "',dibuwenzi='" + EscapeSqlText(Form1denglu.main.dibuwenzi) + "',sunhaoname='" + EscapeSqlText(Form1denglu.main.sunhaoname) + "',yuanfaname='" + EscapeSqlText(Form1denglu.main.yuanfaname) + "',";
					sql2guanxi = sql2guanxi + "bei3name='" + EscapeSqlText(Form1denglu.main.bei3name) + "',bei4name='" + EscapeSqlText(Form1denglu.main.bei4name) + "',bei5name='" + EscapeSqlText(Form1denglu.main.bei5name) + "',paichetaitou='" + EscapeSqlText(Form1denglu.main.paichetaitou) + "',taitou='" + EscapeSqlText(Form1denglu.main.taitou) + "',";
					sql2guanxi = sql2guanxi + "fangliangxishuname='" + EscapeSqlText(Form1denglu.main.fangliangxishuname) + "',fangliangname='" + EscapeSqlText(Form1denglu.main.fangliangname) + "',yilian='" + EscapeSqlText(Form1denglu.main.yilian) + "',erlian='" + EscapeSqlText(Form1denglu.main.erlian) + "',sanlian='" + EscapeSqlText(Form1denglu.main.sanlian) + "',";
					sql2guanxi = sql2guanxi + "silian='" + EscapeSqlText(Form1denglu.main.silian) + "',wulian='" + EscapeSqlText(Form1denglu.main.wulian) + "',siji='" + EscapeSqlText(Form1denglu.main.siji) + "',jianbang='" + EscapeSqlText(Form1denglu.main.jianbang) + "',baoguan='" + EscapeSqlText(Form1denglu.main.baoguan) + "',";
					sql2guanxi = sql2guanxi + "gongsiname='" + EscapeSqlText(Form1denglu.main.gongsiname) + "'";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2guanxi);
				}
				catch
				{
				}
				// The refresh calls run after every statement, so they read the values just saved.
				Form1denglu.main.zongheshezhi1();
				// leijishua is true only while main.data() runs. If data() throws, it stays true
				// and the outer catch handles the error.
				Form1denglu.main.leijishua = true;
				Form1denglu.main.data();
				Form1denglu.main.leijishua = false;
				Form1denglu.main.tianguige();
				try
				{
					// The remote update runs only when qiyongyuancheng is "1", and any failure is
					// ignored. gaibian is overwritten with "guige" right after, whichever branch
					// ran.
					if (Form1denglu.main.qiyongyuancheng == "1")
					{
						Form1denglu.main.gaibian = "shezhi";
						Form1denglu.main.zhixingpeizhigengxin("shoufeishezhi");
					}
				}
				catch
				{
				}






				Form1denglu.main.gaibian = "guige";


				// The message depends on checkBox21 and checkBox18, with one text for each of the
				// four combinations. Every branch closes the form, but execution continues in this
				// method after Close.
				if (this.checkBox21.Checked == true && this.checkBox18.Checked == false)
				{
					System.Windows.Forms.MessageBox.Show("保存成功！启用单价金额收费模式1");
					Close();
				}
				else if (this.checkBox18.Checked == true && this.checkBox21.Checked == false)
				{
					System.Windows.Forms.MessageBox.Show("保存成功！启用对外营业代磅分段收费模式2");
					Close();
				}
				else if (this.checkBox18.Checked == true && this.checkBox21.Checked == true)
				{
					System.Windows.Forms.MessageBox.Show("保存成功！1:默认按单价金额收费 2:选中" + Form1denglu.main.guigename + " 文本框中的　［代＊磅＊收＊费］后按模式2收费", "提醒注意！您启用了双模式收费！");
					Close();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("保存成功！不采用任何收费模式　", "取消收费功能");
					Close();
				}

				// After closing, a restart happens only with radioButton7 and at least one of the
				// two charging modes on. The running flags are cleared before the restart.
				if (this.radioButton7.Checked == true)
				{
					if (this.checkBox18.Checked == true || this.checkBox21.Checked == true)
					{
						try
						{
							Form1denglu.main.bRunning = false;
							Form1denglu.main.bRunning2 = false;
							Application.Restart();
						}
						catch
						{
						}
					}
				}

			}
			catch (Exception eab)
			{
				// Any exception from the whole save ends up here, including parse failures
				// unrelated to bei4jin. The error text is shown, and then the column change below
				// is attempted.
				MessageBox.Show(eab.ToString());
				try
				{
					String sql31;
					// The bei4jin column is altered to nvarchar(6) on the main connection. A
					// failure here is shown in a second message box.
					sql31 = "ALTER TABLE jinchuhuo ALTER COLUMN [bei4jin] nvarchar(6)";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql31);
				}
				catch (Exception ead)
				{
					MessageBox.Show("ddsdfsd" + ead.ToString());
				}

			}

		}
		private void textBox19_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Any character other than 0 to 9 is marked handled, which drops it, including '-'
				// and control keys such as Ctrl+C.
				e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
				// The dot and backspace (code 8) are allowed back. The number of dots is not
				// limited, so "1.2.3" can be typed and will fail to parse at save.
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch
			{
			}
		}
	}
}
