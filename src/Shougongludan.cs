/*
 * Looks up the vehicle number built from chehaoBox and textBox3 and fills the manual weighing form
 * from the database. Lookups run in a fixed order, and each can overwrite what an earlier one set:
 * recent huayan rows, chechehao, a pending chengzhong record with wancheng='2' (only while tare is
 * blank or zero), then a pending record with wancheng='0'. Two more steps run for any length of
 * number: a copy of the last completed record when zidongjiyi is "1" and no liushuihao was found,
 * and a bei5 load when bei5jin has length 2. Results are shared through form fields such as
 * maopibb, yuanpizhong, yuanmaozhong, the yiqian* values and tiaomacode. Lookup errors are
 * swallowed or answered with qingchu.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.IO.Ports;

namespace JALBELIO
{
	/// <summary>
	/// Summary description for Shougongludan.
	/// </summary>
	public partial class Shougongludan : ImeForm
	{
		/// <summary>
		/// Runs the full lookup for the vehicle number currently typed. It returns nothing; every
		/// result lands in controls and form fields. Steps that run later overwrite values set by
		/// earlier ones.
		/// </summary>
		private void shuruchehao()
		{
			DateTime now;
			string chehaoa;
			string lengththis;
			// The typed length is stored as a string here and converted back to an integer in the
			// test below.
			lengththis=Convert.ToString(textBox3.Text.Length);
			// qingchu is called before any branch, so both the short-number path and the lookup
			// path start from its result.
			qingchu();
			// Numbers shorter than chehaozuishao are rejected unless chehaoBox holds "牛". A
			// rejected number skips every database lookup in the else branch. It still reaches the
			// zidongjiyi and bei5jin blocks at the end of the method.
			if((Convert.ToInt32(lengththis)<Form1denglu.main.chehaozuishao)&&(chehaoBox.Text!="牛"))
			{
				qingchu();
				textBox3.Focus();	
				 // Moves the caret one place right of its current position in textBox3 after
				 // refocusing.
				 this.textBox3.SelectionStart = this.textBox3.SelectionStart + 1;
			}
			else
			{
				// Only when both settings match is an empty comboBox1 given its first item. If the
				// list has no items, Items[0] throws and the empty catch leaves comboBox1 blank.
				if((Form1denglu.main.qiyonglingkou=="1")&&(Form1denglu.main.gongshikouzhong=="相乘"))
				{
					try
					{
						 if(comboBox1.Text.Trim().Length==0)
						 {
						   comboBox1.Text=comboBox1.Items[0].ToString();
						 }
					}
					catch
					{}
				}
				DataTable chechehao;
				string seatchechehao;
				string chechehaosql;
				DataTable chengzhong=new DataTable();
				string chengzhongsql;
				byte[] pic;
				FileStream fs;
				string picadr;
				// The controls are unlocked before any lookup, so they stay editable even when a
				// query later fails.
				textBox55.Enabled=true;
				comboBox15.Enabled=true;
				comboBox1.Enabled =true;
				comboBox2.Enabled =true;
				comboBox14.Enabled=true;
				comboBox13.Enabled=true;
				textBox46.Enabled=true;
				textBox43.Enabled=true;
				textBox53.Enabled=true;
				textBox49.Enabled=true;
				textBox48.Enabled=true;
				textBox51.Enabled=true;
				textBox46.ReadOnly=false;
				textBox43.ReadOnly =false;
				textBox53.ReadOnly=false;
				textBox49.ReadOnly=false;
				textBox2.ReadOnly =false;
				textBox6.ReadOnly=false;
				textBox7.ReadOnly =false;
				textBox8.ReadOnly =false;
				textBox9.ReadOnly =false;
				textBox5.ReadOnly =false;
				textBox11.ReadOnly =false;
				textBox10.ReadOnly =false;
				textBox13.ReadOnly =false;
				textBox32.ReadOnly =false;
				textBox34.ReadOnly =false;
				textBox35.ReadOnly =false;
				textBox11.Enabled =true;
				textBox35.Enabled =true;
				textBox2.Enabled =true;
				button17.Enabled =true;
				button18.Enabled =true;
				textBox10.Enabled =true;
				comboBox7.Enabled =true;
				comboBox6.Enabled =true;
				comboBox8.Enabled =true;
				comboBox9.Enabled =true;
				comboBox10.Enabled =true;
				comboBox11.Enabled =true;
				button9.Enabled =true;
				button15.Enabled =true;
				button16.Enabled =true;
				button10.Enabled =true;
				button11.Enabled =true;
				button12.Enabled =true;
				button13.Enabled =true;
				button14.Enabled =true;
				// seatchechehao joins the two parts untrimmed and is trimmed only at its ends
				// where it is used. Other queries in this method trim each part separately before
				// joining them.
				seatchechehao=chehaoBox.Text+textBox3.Text;
				button4.Enabled=true;
				// button4 is highlighted and button5 and button6 are reset.
				button4.BackColor =System.Drawing.Color.PaleGreen;
				button5.BackColor=System.Drawing.Color.Transparent;
				button6.BackColor =System.Drawing.Color.Transparent;
				// The huayan lookup is skipped only when qiyongxiaoshou is exactly "0".
				if(Form1denglu.main.qiyongxiaoshou!="0")
				{
					string seatxiaoshou;
					seatxiaoshou="";
					now=System.DateTime.Now;
					// A Jet OLE DB connection string selects #...# date literals; any other
					// provider gets quoted dates. Both forms cover the last two days up to now,
					// using DateTime's default string format. Single quotes in the number are
					// doubled before the number is placed in the SQL text.
					if(Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
					{
					  seatxiaoshou="select * from huayan where chehao='"+(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"' and biaoji='未过磅' and riqi between #"+now.AddDays(-2)+"# and #"+now+"#";
					}
					else
					{
						seatxiaoshou="select * from huayan where chehao='"+(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"' and biaoji='未过磅' and riqi between '"+now.AddDays(-2)+"' and '"+now+"'";
					}
					try
					{
						DataTable xiaoshou;
						xiaoshou=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,seatxiaoshou);

						// Each matching row overwrites the same controls, so when several rows
						// match, the last row returned decides the values.
						foreach(DataRow dr3 in xiaoshou.Rows)
						{
						  comboBox4.Text =dr3["pinming"].ToString();
						  huayanlishui=dr3["liushuihao"].ToString();
						  textBox41.Text=huayanlishui;
						  comboBox5.Text =dr3["danwei"].ToString();
						  comboBox6.Text =dr3["guige"].ToString();
						  comboBox7.Text =dr3["bei1"].ToString();
						  comboBox8.Text = dr3["bei2"].ToString();
						  comboBox9.Text = dr3["bei3"].ToString();
						  comboBox10.Text = dr3["bei4"].ToString();
						  comboBox11.Text =dr3["bei5"].ToString();
						  comboBox13.Text = dr3["bei6"].ToString();
						  comboBox14.Text =dr3["bei7"].ToString();
						  // kou1 is divided by 1000 only under the "相加" formula with a unit other
						  // than kg, so 2500 becomes 2.5. yuanfa below is divided whenever the
						  // unit is not kg, whatever the formula.
						  if(Form1denglu.main.gongshikouzhong.Trim()=="相加")
						  {
						    if(Form1denglu.main.kgdun=="kg")
						    {
							  textBox5.Text=Convert.ToString(dr3["kou1"]);
						    }
						    else
						    {
							  textBox5.Text=Convert.ToString(Convert.ToDouble(dr3["kou1"])/1000);
						    }
						  }
						  else
						  {
						    textBox5.Text=Convert.ToString(dr3["kou1"]);
						  }
						  if(Form1denglu.main.kgdun=="kg")
						  {
								textBox11.Text=Convert.ToString(dr3["yuanfa"]);
						  }
						  else
						  {
							textBox11.Text=Convert.ToString(Convert.ToDouble(dr3["yuanfa"])/1000);
						  }
						  textBox10.Text=Convert.ToString(dr3["danjia"]);
						  textBox43.Text =Convert.ToString(dr3["yunfeidanjia"]);
						}
					}
					catch
					{
					}
				}

				try
				{
					// The whole chechehao and wancheng='2' stage depends on bei5jin having length
					// 1. When it has length 2, only bei5 is loaded, at the end of the method.
					if(Form1denglu.main.bei5jin.Length==1)
					{
					  chechehaosql="select * from chechehao where chehao ='"+seatchechehao.Trim().Replace("'","''")+"'";
					  
					  try
					  {
						chechehao=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,chechehaosql);
						   foreach(DataRow dr in chechehao.Rows) 
						   {
							    // The same pattern repeats for each combo. With the dropdown
							    // setting "1" and a non-blank value, the value is removed and
							    // re-added so it appears once, at the end of the list, and is then
							    // selected. Otherwise the value is written straight into Text.
							    if(Form1denglu.main.pinmingxiala=="1"&&dr["pinming"].ToString().Trim().Length>0)
							    {
								    comboBox4.Items.Remove(dr["pinming"].ToString());
								    comboBox4.Items.Add(dr["pinming"].ToString());
								    comboBox4.SelectedIndex=comboBox4.Items.IndexOf(dr["pinming"].ToString());
							    }
							    else
							    {
								    comboBox4.Text =dr["pinming"].ToString();
							    }

							    if(Form1denglu.main.danweixiala=="1"&&dr["danwei"].ToString().Trim().Length>0)
							    {
								    comboBox5.Items.Remove(dr["danwei"].ToString());
								    comboBox5.Items.Add(dr["danwei"].ToString());
								    comboBox5.SelectedIndex=comboBox5.Items.IndexOf(dr["danwei"].ToString());
							    }
							    else
							    {
								    comboBox5.Text=dr["danwei"].ToString();
							    }
							   
							    if(Form1denglu.main.kgdun=="kg")
							    {
								    textBox7.Text=dr["pizhong"].ToString();
							    }
							    else
							    {
								    // When the unit is not kg, the stored pizhong is shown divided
								    // by 1000, so 15000 appears as 15. yuanpizhong is then parsed
								    // back from the displayed text.
								    textBox7.Text=(Double.Parse(dr["pizhong"].ToString())/1000).ToString();
							    }
							    yuanpizhong=Double.Parse(textBox7.Text);

							    // A positive tare from chechehao sets maopibb to "yuzhi". The
							    // later chengzhong stages can replace that value with "pi" or
							    // "mao".
							    if(yuanpizhong>0)
							    {
								    maopibb="yuzhi";
							    }

							    String tmpStr = dr["pizhongshijian"].ToString().Trim();
							    // pizhongshijian is split at the index kongge returns: the text
							    // before it goes to dateTimePicker1 and the text from it onward
							    // goes to dateTimePicker5.
							    dateTimePicker1.Value = DateTime.Parse(tmpStr.Substring(0, kongge(tmpStr)).Trim());
							    dateTimePicker5.Value =DateTime.Parse(tmpStr.Substring(kongge(tmpStr)).Trim());

							    comboBox2.Text=dr["pizhongsibang"].ToString().Trim();
							    liushuihaol.Text =dr["liushuihao"].ToString();
							    chazhangliushui.Text =liushuihaol.Text ;
							    textBox10.Text =dr["danjia"].ToString();
							    if(Form1denglu.main.bei1xiala=="1"&&dr["bei1"].ToString().Trim().Length>0)
							    {
								    comboBox7.Items.Remove(dr["bei1"].ToString());
								    comboBox7.Items.Add(dr["bei1"].ToString());
								    comboBox7.SelectedIndex=comboBox7.Items.IndexOf(dr["bei1"].ToString());
							    }
							    else
							    {
								    comboBox7.Text=dr["bei1"].ToString();
							    }

							    if(Form1denglu.main.guigexiala=="1"&&dr["guige"].ToString().Trim().Length>0)
							    {
								    comboBox6.Items.Remove(dr["guige"].ToString());
								    comboBox6.Items.Add(dr["guige"].ToString());
								    comboBox6.SelectedIndex=comboBox6.Items.IndexOf(dr["guige"].ToString());
							    }
							    else
							    {
								    comboBox6.Text=dr["guige"].ToString();
							    }
							    if(Form1denglu.main.bei2xiala=="1"&&dr["bei2"].ToString().Trim().Length>0)
							    {
								    comboBox8.Items.Remove(dr["bei2"].ToString());
								    comboBox8.Items.Add(dr["bei2"].ToString());
								    comboBox8.SelectedIndex=comboBox8.Items.IndexOf(dr["bei2"].ToString());
							    }
							    else
							    {
								    comboBox8.Text=dr["bei2"].ToString();
							    }
							    if(Form1denglu.main.bei5jin.Length==1)
							    {
								    if(Form1denglu.main.bei5xiala=="1"&&dr["bei5"].ToString().Trim().Length>0)
								    {
									    comboBox11.Items.Remove(dr["bei5"].ToString());
									    comboBox11.Items.Add(dr["bei5"].ToString());
									    comboBox11.SelectedIndex=comboBox11.Items.IndexOf(dr["bei5"].ToString());
								    }
								    else
								    {
									    comboBox11.Text=dr["bei5"].ToString();
								    }
							    }
							    // The card number is shown only when qiyongneidao is not "0" and
							    // the kahao value is longer than two characters.
							    if((Form1denglu.main.qiyongneidao!="0")&&dr["kahao"].ToString().Length>2)
							    {

								    lab_kahao.Text=dr["kahao"].ToString();
							    }
							    textBox5.Enabled=true;
							    comboBox3.Enabled=true;
							    textBox5.ReadOnly =false;

							    try

							    {
								    // The stored picture is shown only for qiyongneidao values 33,
								    // 44 and 55.
								    if(Form1denglu.main.qiyongneidao=="33"||Form1denglu.main.qiyongneidao=="44"||Form1denglu.main.qiyongneidao=="55")
								    {
									    picadr="";
									    if(dr["tupian"]!=System.DBNull.Value)
									    {
										    // Address text is cut to its first 15 characters after
										    // the name.
										    if((dr["dizhi"].ToString().Trim()).Length>15)
										    {
											    label15.Text=dr["xingming"].ToString()+" "+Convert.ToString(dr["dizhi"]).Substring(0,15);
										    }
										    else
										    {
											    label15.Text=dr["xingming"].ToString()+" "+Convert.ToString(dr["dizhi"]);
										    }
										    label15.Visible =true;
										    pic=(byte[])(dr["tupian"]);
											
										    // The image bytes pass through a fixed file under
										    // StartupPath\temp. Image.FromFile keeps its file
										    // locked until the Image is disposed, so both the old
										    // showPicture and pictureBox1.Image are disposed
										    // before the file is deleted and rewritten.
										    picadr=System.Windows.Forms.Application.StartupPath+"\\temp\\123.bmp";
										    if(showPicture!=null)
										    {
											    showPicture.Dispose();
										    }
										    if(pictureBox1.Image!=null)
										    {
											    pictureBox1.Image.Dispose();
										    }
										    if(System.IO.File.Exists(picadr))
										    {
											    System.IO.File.Delete(picadr);
										    }
										    fs=new FileStream(picadr,FileMode.Create,FileAccess.Write);
										    fs.Write(pic,0,pic.Length);
										    fs.Flush();
										    fs.Close();
									    }
									    // When tupian is DBNull, picadr is still empty, so
									    // FromFile throws and the empty catch leaves pictureBox1
									    // as it was.
									    showPicture=Image.FromFile(picadr);
									    pictureBox1.Image=showPicture;
									    pictureBox1.Visible=true;
								    }	
							    }
							    catch
							    {
							    }
						      }
					  }
						  catch
					  {
					  }
					}
					// The pending-tare lookup runs only while textBox7 is empty or not positive.
					// The length test short-circuits, so an empty box is never parsed. Non-numeric
					// text makes Double.Parse throw into the outer catch, which calls qingchu and
					// skips the enabling block below.
					if(textBox7.Text.Trim().Length<=0 || Double.Parse(textBox7.Text.Trim())<=0)
					{
						// Row indices below follow this select list: 0 liushuihao, 1 pinming, 2
						// danwei, 3 pizhong, 4 pizhongshijian, 5 pizhongsibang, 6 danjia, 7 bei1,
						// 8 feiyong2, 9 guige, 10 bei2, 11 erpdouble, 12 zhefangxishu, 13
						// fangliang, 14 lingkou2, 15 bei3, 16 bei4, 17 bei5, 18 zidingliushui, 19
						// bei6, 20 bei7, 21 yunfeidanjia, 22 leixing, 23 jinxiaoliushui, 24
						// tebiewenzi, 25 tebieshu1, 26 tebieshu2, 27 lingkou, 28 tiaoma.
						chengzhongsql="select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,danjia,bei1,feiyong2,guige,bei2,erpdouble,";
						chengzhongsql=chengzhongsql+"zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,";
						chengzhongsql=chengzhongsql+"leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,tiaoma from chengzhong ";
						// When beijingshezhi is "√", the dangriziduan setting is spliced into the
						// WHERE clause as raw SQL ahead of the vehicle condition.
						if(Form1denglu.main.beijingshezhi!="√")
						{
							chengzhongsql=chengzhongsql+"where chehao ='"+seatchechehao.Trim().Replace("'","''")+"' and wancheng='2'";
						}
						else
						{
							chengzhongsql=chengzhongsql+"where "+Form1denglu.main.dangriziduan+" and chehao ='"+seatchechehao.Trim().Replace("'","''")+"' and wancheng='2'";
						}
						try
						{
						
					    chengzhong=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,chengzhongsql);
					   
						   foreach(DataRow row in chengzhong.Rows) 
						   {
							   
							   
							    // Any wancheng='2' row marks the record as "pi", replacing
							    // "yuzhi".
							    maopibb="pi";
							    DateTime time7=System.DateTime.Now;
							    DateTime time8=Convert.ToDateTime(row[4]);
							    TimeSpan ts= time7.Subtract(time8);
							    // Whole minutes come from the text of TotalMinutes cut before its
							    // decimal point. For example, 95.7 gives "95" and -3.2 gives "-3".
							    int minutes=int.Parse(ts.TotalMinutes.ToString().Substring(0,ts.TotalMinutes.ToString().IndexOf(".")));

							    // liushuihaol is set before the time checks, so it keeps this
							    // row's number even when a check breaks out of the loop.
							    liushuihaol.Text =row[0].ToString();

							    // A xianzhishijian of 0 turns the time checks off. Otherwise the
							    // loop stops, with a message, when the clock is behind the stored
							    // time or when fewer than xianzhishijian minutes have passed; the
							    // fields are then left unfilled.
							    if(Form1denglu.main.xianzhishijian!=0)
							    {
							        if(minutes<0)
							        {
									    MessageBox.Show("上次过磅时间："+time8.ToString()+"！本次过磅时间"+time7.ToString()+"！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！","［二次称重限制提示］");
									    break;
								    }

								    if(minutes<Form1denglu.main.xianzhishijian)
								    {
									    MessageBox.Show("上次过磅时间："+time8.ToString()+"！本次过磅时间"+time7.ToString()+"！  "+Form1denglu.main.xianzhishijian+"分钟内不允许二次称重!","［二次称重限制提示］");
									    break;
								    }	
								    
							    }
							    // pinming and danwei are filled only when empty, so values already
							    // taken from huayan or chechehao take precedence.
							    if(comboBox4.Text.Trim().Length==0)
							    {
								    if(Form1denglu.main.pinmingxiala=="1"&&row[1].ToString().Trim().Length>0)
								    {
									    comboBox4.Items.Remove(row[1].ToString());
									    comboBox4.Items.Add(row[1].ToString());
									    comboBox4.SelectedIndex=comboBox4.Items.IndexOf(row[1].ToString());
								    }
								    else
								    {
									    comboBox4.Text =row[1].ToString();
								    }
							    }

							    if(comboBox5.Text.Trim().Length==0)
							    {
								    if(Form1denglu.main.danweixiala=="1"&&row[2].ToString().Trim().Length>0)
								    {
									    comboBox5.Items.Remove(row[2].ToString());
									    comboBox5.Items.Add(row[2].ToString());
									    comboBox5.SelectedIndex=comboBox5.Items.IndexOf(row[2].ToString());
								    }
								    else
								    {
									    comboBox5.Text=row[2].ToString();
								    }
							    }
							    
							    if(Form1denglu.main.kgdun=="kg")
							    {
								    textBox7.Text=row[3].ToString();
							    }
							    else
							    {
								    textBox7.Text=(Convert.ToDouble(row[3])/1000).ToString();
							    }
							    // yuanpizhong is replaced only when it is still 0, so a tare
							    // already parsed from chechehao is kept.
							    if(yuanpizhong==0)
							    {
								    yuanpizhong=Double.Parse(textBox7.Text);
							    }
							    comboBox2.Text =row[5].ToString();
							    textBox10.Text =row[6].ToString();
								// Records the price with the current pinming and danwei as the
								// yiqian* values. A blank or unparsable price resets all three to
								// empty and 0.
								try
								{
									if(textBox10.Text.Trim().Length>0)
									{
									  yiqiandanjia=Double.Parse(textBox10.Text.Trim());
									  yiqianpinming=comboBox4.Text.Trim();
									  yiqiandanwei=comboBox5.Text.Trim();
									}
									else
									{
									  yiqianpinming="";
									  yiqiandanjia=0;
									  yiqiandanwei="";
									}
								}
								catch
								{
									yiqianpinming="";
									yiqiandanjia=0;
									yiqiandanwei="";
								}
							    if(Form1denglu.main.bei1xiala=="1"&&row[7].ToString().Trim().Length>0)
							    {
								    comboBox7.Items.Remove(row[7].ToString());
								    comboBox7.Items.Add(row[7].ToString());
								    comboBox7.SelectedIndex=comboBox7.Items.IndexOf(row[7].ToString());
							    }
							    else
							    {
								    comboBox7.Text=row[7].ToString();
							    }
							    label22.Text=Convert.ToDouble(row[8]).ToString();
							    if(Form1denglu.main.guigexiala=="1"&&row[9].ToString().Trim().Length>0)
							    {
								    comboBox6.Items.Remove(row[9].ToString());
								    comboBox6.Items.Add(row[9].ToString());
								    comboBox6.SelectedIndex=comboBox6.Items.IndexOf(row[9].ToString());
							    }
							    else
							    {
								    comboBox6.Text=row[9].ToString();
							    }
							    if(Form1denglu.main.bei2xiala=="1"&&row[10].ToString().Trim().Length>0)
							    {
								    comboBox8.Items.Remove(row[10].ToString());
								    comboBox8.Items.Add(row[10].ToString());
								    comboBox8.SelectedIndex=comboBox8.Items.IndexOf(row[10].ToString());
							    }
							    else
							    {
								    comboBox8.Text=row[10].ToString();
							    }
							    dayincishu=Convert.ToDouble(row[11]);
							    textBox32.Text=row[12].ToString();
							    textBox34.Text=row[13].ToString();
							    if(Form1denglu.main.bei3xiala=="1"&&row[15].ToString().Trim().Length>0)
							    {
								    comboBox9.Items.Remove(row[15].ToString());
								    comboBox9.Items.Add(row[15].ToString());
								    comboBox9.SelectedIndex=comboBox9.Items.IndexOf(row[15].ToString());
							    }
							    else
							    {
								    comboBox9.Text=row[15].ToString();
							    }
							    if(Form1denglu.main.bei4xiala=="1"&&row[16].ToString().Trim().Length>0)
							    {
								    comboBox10.Items.Remove(row[16].ToString());
								    comboBox10.Items.Add(row[16].ToString());
								    comboBox10.SelectedIndex=comboBox10.Items.IndexOf(row[16].ToString());
							    }
							    else
							    {
								    comboBox10.Text=row[16].ToString();
							    }
							    if(Form1denglu.main.bei5jin.Length==1)
							    {
								    if(Form1denglu.main.bei5xiala=="1"&&row[17].ToString().Trim().Length>0)
								    {
									    comboBox11.Items.Remove(row[17].ToString());
									    comboBox11.Items.Add(row[17].ToString());
									    comboBox11.SelectedIndex=comboBox11.Items.IndexOf(row[17].ToString());
								    }
								    else
								    {
									    comboBox11.Text=row[17].ToString();
								    }
							    }
							    zidingliushui.Text=row[18].ToString();
							    if(Form1denglu.main.bei6xiala=="1"&&row[19].ToString().Trim().Length>0)
							    {
								    comboBox13.Items.Remove(row[19].ToString());
								    comboBox13.Items.Add(row[19].ToString());
								    comboBox13.SelectedIndex=comboBox13.Items.IndexOf(row[19].ToString());
							    }
							    else
							    {
								    comboBox13.Text=row[19].ToString();
							    }
							    if(Form1denglu.main.bei7xiala=="1"&&row[20].ToString().Trim().Length>0)
							    {
								    comboBox14.Items.Remove(row[20].ToString());
								    comboBox14.Items.Add(row[20].ToString());
								    comboBox14.SelectedIndex=comboBox14.Items.IndexOf(row[20].ToString());
							    }
							    else
							    {
								    comboBox14.Text=row[20].ToString();
							    }
							    textBox43.Text=row[21].ToString();
							    jinxiaoneil.Text=row[23].ToString();
							    chazhangliushui.Text=row[24].ToString();
							    tebieshu1=Convert.ToDouble(row[25]);
							    tebieshu2=Convert.ToDouble(row[26]);

							    // picadr is reused here to hold the stored weighing time as text.
							    // That text is split at kongge's index into dateTimePicker2 and
							    // dateTimePicker3; a failure leaves both pickers unchanged.
							    picadr=time8.ToString();
							    try
							    {
									dateTimePicker2.Value = DateTime.Parse(picadr.Substring(0, kongge(picadr)).Trim());
									dateTimePicker3.Value =DateTime.Parse(picadr.Substring(kongge(picadr)).Trim());
								}
								catch
								{
								}
							    // With kg, lingkou2 and lingkou are shown as stored. Otherwise
							    // lingkou2 is divided by 1000 only when wulianxiao is "重量", and
							    // lingkou only under the "相加" formula, so 3000 becomes 3.
							    if(Form1denglu.main.kgdun=="kg")
							    {
								    textBox2.Text =row[14].ToString();
								    textBox5.Text =Double.Parse(row[27].ToString()).ToString();
							    }
							    else
							    {
								    if(Form1denglu.main.wulianxiao=="重量")
								    {
									    textBox2.Text =(Double.Parse(row[14].ToString())/1000).ToString();
								    }
								    else
								    {
									    textBox2.Text =row[14].ToString();
								    }
								    if(Form1denglu.main.gongshikouzhong=="相加")
								    {
									    textBox5.Text=(Double.Parse(row[27].ToString())/1000).ToString();
								    }
								    else
								    {
									    textBox5.Text=(Double.Parse(row[27].ToString())).ToString();
							     	}
							    }
							    // A stored tiaoma of "0" is replaced by a built code:
							    // tiaomaqianzhui, today as yyMMdd, tiaomahouzhui, then the part of
							    // liushuihaol from kongge's index with every " 0" removed.
							    if(Form1denglu.main.qiyongtiaoma=="1")
							    {
								    tiaomacode=row["tiaoma"].ToString();
								    if(tiaomacode.Trim()=="0")
								    {
									    string huanyuan;
									    huanyuan=liushuihaol.Text.Substring(kongge(liushuihaol.Text));
									    huanyuan=huanyuan.Replace(" 0","");
									    tiaomacode=Form1denglu.main.tiaomaqianzhui.Trim()+System.DateTime.Now.ToString("yyMMdd")+Form1denglu.main.tiaomahouzhui.Trim()+huanyuan.Trim();
								    }
							    }
							    
								
								// diaoqutupian is called with this record's number and "pi" only
								// when maopiriqi is "11" and shipin is "1".
								if(Form1denglu.main.maopiriqi=="11")
								{
								  if(Form1denglu.main.shipin=="1")
								  {
								    Form1denglu.main.diaoqutupian(liushuihaol.Text,"pi");
								  }
								}
							    textBox5.Enabled =true;
							    comboBox3.Enabled=true;
							    textBox5.ReadOnly =false;
						   }
						}
						catch
						{
						}
					}
					// These controls are enabled only if the stage above finished without
					// throwing, because the catch calls qingchu instead.
					comboBox5.Enabled=true;
					comboBox4.Enabled=true;
					textBox6.Enabled=true;
					textBox7.Enabled=true;
					textBox8.Enabled=true;
					textBox9.Enabled=true;
					textBox6.ReadOnly=false;
					textBox7.ReadOnly =false;
					textBox8.ReadOnly =false;
					textBox9.ReadOnly =false;
					textBox32.Enabled =true;
					textBox34.Enabled =true;
				}
				catch
				{
					qingchu();
				}
				try
				{
					// This second query looks for a pending record with wancheng='0'. It uses the
					// same column layout, except that indices 3, 4, 5 and 8 are maozhong,
					// maozhongshijian, maozhongsibang and feiyong. It runs whatever the earlier
					// stages found, so a match overwrites their values.
					chengzhongsql="select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,";
					chengzhongsql=chengzhongsql+"zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,";
					chengzhongsql=chengzhongsql+"jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,tiaoma from chengzhong ";
					if(Form1denglu.main.beijingshezhi!="√")
					{
						chengzhongsql=chengzhongsql+"where chehao = '"+seatchechehao.Trim().Replace("'","''")+"' and wancheng='0' ";
					}
					else
					{
						chengzhongsql=chengzhongsql+"where "+Form1denglu.main.dangriziduan+" and chehao = '"+seatchechehao.Trim().Replace("'","''")+"' and wancheng='0' ";
					}
					chengzhong=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,chengzhongsql);

					 foreach(DataRow row in chengzhong.Rows) 
					 {
						// A wancheng='0' row sets "mao", replacing "pi" or "yuzhi" from the
						// earlier stages.
						maopibb="mao";
						DateTime time7=System.DateTime.Now;
						DateTime time8=Convert.ToDateTime(row[4]);
						TimeSpan ts= time7.Subtract(time8);
						// The same whole-minute extraction as the tare stage, for example 12.4
						// gives 12.
						int minutes=int.Parse(ts.TotalMinutes.ToString().Substring(0,ts.TotalMinutes.ToString().IndexOf(".")));
						if(Form1denglu.main.xianzhishijian!=0)
						{
							if(minutes<0)
							{
								MessageBox.Show("上次过磅时间："+time8.ToString()+"！本次过磅时间"+time7.ToString()+"！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！","［二次称重限制提示］");
								break;
							}

							if(minutes<Form1denglu.main.xianzhishijian)
							{
								MessageBox.Show("上次过磅时间："+time8.ToString()+"！本次过磅时间"+time7.ToString()+"！  "+Form1denglu.main.xianzhishijian+"分钟内不允许二次称重!","［二次称重限制提示］");
								break;
							}	
								
						}

						// Unlike the tare stage, liushuihaol is set only after the time checks
						// pass, and pinming and danwei are written even when the boxes already
						// hold text.
						liushuihaol.Text =row[0].ToString();
						if(Form1denglu.main.pinmingxiala=="1"&&row[1].ToString().Trim().Length>0)
						{
							comboBox4.Items.Remove(row[1].ToString());
							comboBox4.Items.Add(row[1].ToString());
							comboBox4.SelectedIndex=comboBox4.Items.IndexOf(row[1].ToString());
						}
						else
						{
							comboBox4.Text =row[1].ToString();
						}

						if(Form1denglu.main.danweixiala=="1"&&row[2].ToString().Trim().Length>0)
						{
							comboBox5.Items.Remove(row[2].ToString());
							comboBox5.Items.Add(row[2].ToString());
							comboBox5.SelectedIndex=comboBox5.Items.IndexOf(row[2].ToString());
						}
						else
						{
							comboBox5.Text=row[2].ToString();
						}


						if(Form1denglu.main.kgdun=="kg")
						{
							textBox6.Text =row[3].ToString();
						}
						else
						{
							textBox6.Text =(Convert.ToDouble(row[3])/1000).ToString();
						}
						// yuanmaozhong is parsed from the displayed gross weight, so in tonnes
						// mode it holds the divided value.
						yuanmaozhong=Double.Parse(textBox6.Text);
						comboBox1.Text =row[5].ToString();
						
						
						// The record time is split at kongge's index into a date for
						// dateTimePicker1 and a time for dateTimePicker5.
						string tmpStr = time8.ToString();
						dateTimePicker1.Value = DateTime.Parse(tmpStr.Substring(0, kongge(tmpStr)).Trim());
						dateTimePicker5.Value = DateTime.Parse(tmpStr.Substring(kongge(tmpStr)).Trim());								
										
						
						textBox10.Text =row[6].ToString();
						try
						{
							if(textBox10.Text.Trim().Length>0)
							{
							  yiqiandanjia=Double.Parse(textBox10.Text.Trim());
							  yiqianpinming=comboBox4.Text.Trim();
							  yiqiandanwei=comboBox5.Text.Trim();
							}
							else
							{
							  yiqianpinming="";
							  yiqiandanjia=0;
							  yiqiandanwei="";
							}
						}
						catch
						{
							yiqianpinming="";
							yiqiandanjia=0;
							yiqiandanwei="";
						}
						if(Form1denglu.main.bei1xiala=="1"&&row[7].ToString().Trim().Length>0)
						{
							comboBox7.Items.Remove(row[7].ToString());
							comboBox7.Items.Add(row[7].ToString());
							comboBox7.SelectedIndex=comboBox7.Items.IndexOf(row[7].ToString());
						}
						else
						{
							comboBox7.Text=row[7].ToString();
						}

						label21.Text=Convert.ToDouble(row[8]).ToString();
						if(Form1denglu.main.guigexiala=="1"&&row[9].ToString().Trim().Length>0)
						{
							comboBox6.Items.Remove(row[9].ToString());
							comboBox6.Items.Add(row[9].ToString());
							comboBox6.SelectedIndex=comboBox6.Items.IndexOf(row[9].ToString());
						}
						else
						{
							comboBox6.Text=row[9].ToString();
						}
						if(Form1denglu.main.bei2xiala=="1" && row[10].ToString().Trim().Length > 0)
						{
							comboBox8.Items.Remove(row[10].ToString());
							comboBox8.Items.Add(row[10].ToString());
							comboBox8.SelectedIndex=comboBox8.Items.IndexOf(row[10].ToString());
						}
						else
						{
							comboBox8.Text=row[10].ToString();
						}
						// dayincishu is read from the erpdouble column.
						dayincishu=Convert.ToDouble(row[11]);
                        textBox32.Text=row[12].ToString();
						textBox34.Text=row[13].ToString();
						if(Form1denglu.main.bei3xiala=="1" && row[15].ToString().Trim().Length>0)
						{
							comboBox9.Items.Remove(row[15].ToString());
							comboBox9.Items.Add(row[15].ToString());
							comboBox9.SelectedIndex=comboBox9.Items.IndexOf(row[15].ToString());
						}
						else
						{
							comboBox9.Text=row[15].ToString();
						}
						if(Form1denglu.main.bei4xiala=="1" && row[16].ToString().Trim().Length>0)
						{
							comboBox10.Items.Remove(row[16].ToString());
							comboBox10.Items.Add(row[16].ToString());
							comboBox10.SelectedIndex=comboBox10.Items.IndexOf(row[16].ToString());
						}
						else
						{
							comboBox10.Text=row[16].ToString();
						}
						if(Form1denglu.main.bei5jin.Length==1)
						{
							if(Form1denglu.main.bei5xiala=="1"&&row[17].ToString().Trim().Length>0)
							{
								comboBox11.Items.Remove(row[17].ToString());
								comboBox11.Items.Add(row[17].ToString());
								comboBox11.SelectedIndex=comboBox11.Items.IndexOf(row[17].ToString());
							}
							else
							{
								comboBox11.Text=row[17].ToString();
							}
						}
						zidingliushui.Text=row[18].ToString();
						if(Form1denglu.main.bei6xiala=="1" && row[19].ToString().Trim().Length>0)
						{
							comboBox13.Items.Remove(row[19].ToString());
							comboBox13.Items.Add(row[19].ToString());
							comboBox13.SelectedIndex=comboBox13.Items.IndexOf(row[19].ToString());
						}
						else
						{
							comboBox13.Text=row[19].ToString();
						}
						if(Form1denglu.main.bei7xiala=="1"&&row[20].ToString().Trim().Length>0)
						{
							comboBox14.Items.Remove(row[20].ToString());
							comboBox14.Items.Add(row[20].ToString());
							comboBox14.SelectedIndex=comboBox14.Items.IndexOf(row[20].ToString());
						}
						else
						{
							comboBox14.Text=row[20].ToString();
						}

							
						textBox43.Text=row[21].ToString();
						jinxiaoneil.Text=row[23].ToString();
						chazhangliushui.Text=row[24].ToString();
						tebieshu1=Convert.ToDouble(row[25]);
						tebieshu2=Convert.ToDouble(row[26]);
						if(Form1denglu.main.qiyongtiaoma=="1")
						{
							tiaomacode=row["tiaoma"].ToString();
							if(tiaomacode.Trim()=="0")
							{
								string huanyuan;
								huanyuan=liushuihaol.Text.Substring(kongge(liushuihaol.Text));
								huanyuan=huanyuan.Replace(" 0","");
								tiaomacode=Form1denglu.main.tiaomaqianzhui.Trim()+System.DateTime.Now.ToString("yyMMdd")+Form1denglu.main.tiaomahouzhui.Trim()+huanyuan.Trim();

							}
						}
                        
						// Unit scaling here works the same way as in the tare stage: lingkou2
						// follows wulianxiao and lingkou follows the "相加" formula.
						if(Form1denglu.main.kgdun=="kg")
						{
							textBox2.Text =row[14].ToString();
							textBox5.Text =double.Parse(row[27].ToString()).ToString();
						}
						else
						{
							if(Form1denglu.main.wulianxiao=="重量")
							{
								textBox2.Text =(double.Parse(row[14].ToString())/1000).ToString();
							}
							else
							{
								textBox2.Text=row[14].ToString();
							}
							if(Form1denglu.main.gongshikouzhong=="相加")
							{
								textBox5.Text =(Double.Parse(row[27].ToString())/1000).ToString();
							}
							else
							{
                                textBox5.Text=(double.Parse(row[27].ToString())).ToString();
							}
						}

						textBox32.Enabled =true;
						textBox34.Enabled =true;
						textBox5.Enabled =true;
						comboBox3.Enabled=true;
						textBox5.ReadOnly =false;
						
						// Calls diaoqutupian with "mao" under the same maopiriqi and shipin
						// settings as the tare stage.
						if(Form1denglu.main.maopiriqi=="11")
						{
						  if(Form1denglu.main.shipin=="1")
						  {
						    Form1denglu.main.diaoqutupian(liushuihaol.Text,"mao");
						  }
						}
					 }
					
				}
				catch
				{
					qingchu();
				}
				// With no record number found, maopibb becomes "wu" regardless of what the stages
				// before set.
				if(liushuihaol.Text.Trim().Length==0)
				{
					maopibb="wu";
				}
				// jiancekehudanjia receives the price left in textBox10 after every lookup in this
				// branch, followed by chexingjiance.
				jiancekehudanjia(textBox10.Text,"shangcidanjia");
				chexingjiance();
			}
			try
			{
				// The fallback copy runs only when zidongjiyi is "1" and no pending record number
				// was found. Because this test sits outside the length check, it also runs after a
				// short number was rejected.
				if(Form1denglu.main.zidongjiyi=="1"&&liushuihaol.Text.Trim().Length==0)
				{
					try
					{
						string jiyisql;
						// top 1 with order by riqi desc returns at most one row: the most recently
						// dated completed record (wancheng='1') for this vehicle. Its liushuihao
						// is never copied, so maopibb stays "wu".
						jiyisql="select top 1 liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,";
						jiyisql=jiyisql+"zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing from chengzhong ";
						jiyisql=jiyisql+"where chehao = '"+(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"' and wancheng='1' order by riqi desc";
						DataTable jiyi=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,jiyisql);

						foreach(DataRow row in jiyi.Rows)
						{
							maopibb="wu";
							// Each field is copied only when its own setting is "11". The pairings
							// are fixed: pinmingxiao to pinming, danweixiao to danwei, danweinei
							// to bei1, pinmingnei to guige, yuanfanei to bei2, yuanfaxiao to bei3,
							// fangxinei to bei4, danjianei to bei5, kou2nei to bei6 and kou1nei to
							// bei7.
							if(Form1denglu.main.pinmingxiao=="11")
							{
								if(Form1denglu.main.pinmingxiala=="1"&&row[1].ToString().Trim().Length>0)
								{
									comboBox4.Items.Remove(row[1].ToString());
									comboBox4.Items.Add(row[1].ToString());
									comboBox4.SelectedIndex=comboBox4.Items.IndexOf(row[1].ToString());
								}
								else
								{
									comboBox4.Text =row[1].ToString();
								}
							}
							if(Form1denglu.main.danweixiao=="11")
							{
								if(Form1denglu.main.danweixiala=="1"&&row[2].ToString().Trim().Length>0)
								{
									comboBox5.Items.Remove(row[2].ToString());
									comboBox5.Items.Add(row[2].ToString());
									comboBox5.SelectedIndex=comboBox5.Items.IndexOf(row[2].ToString());
								}
								else
								{
									comboBox5.Text=row[2].ToString();
								}
							}
							// The yiqian* snapshot uses whatever price textBox10 already holds,
							// because this block does not copy danjia from the row.
							try
							{
								if(textBox10.Text.Trim().Length>0)
								{
								  yiqiandanjia=Double.Parse(textBox10.Text.Trim());
								  yiqianpinming=comboBox4.Text.Trim();
								  yiqiandanwei=comboBox5.Text.Trim();
								}
								else
								{
								  yiqianpinming="";
								  yiqiandanjia=0;
								  yiqiandanwei="";
								}
							}
							catch
							{
								yiqianpinming="";
								yiqiandanjia=0;
								yiqiandanwei="";
							}
							if(Form1denglu.main.danweinei=="11")
							{
								if(Form1denglu.main.bei1xiala=="1"&&row[7].ToString().Trim().Length>0)
								{
									comboBox7.Items.Remove(row[7].ToString());
									comboBox7.Items.Add(row[7].ToString());
									comboBox7.SelectedIndex=comboBox7.Items.IndexOf(row[7].ToString());
								}
								else
								{
									comboBox7.Text=row[7].ToString();
								}
							}
							if(Form1denglu.main.pinmingnei=="11")
							{
								if(Form1denglu.main.guigexiala=="1"&&row[9].ToString().Trim().Length>0)
								{
									comboBox6.Items.Remove(row[9].ToString());
									comboBox6.Items.Add(row[9].ToString());
									comboBox6.SelectedIndex=comboBox6.Items.IndexOf(row[9].ToString());
								}
								else
								{
									comboBox6.Text=row[9].ToString();
								}
							}
							if(Form1denglu.main.yuanfanei=="11")
							{
								if(Form1denglu.main.bei2xiala=="1"&&row[10].ToString().Trim().Length>0)
								{
									comboBox8.Items.Remove(row[10].ToString());
									comboBox8.Items.Add(row[10].ToString());
									comboBox8.SelectedIndex=comboBox8.Items.IndexOf(row[10].ToString());
								}
								else
								{
									comboBox8.Text=row[10].ToString();
								}
							}
							if(Form1denglu.main.yuanfaxiao=="11")
							{
								if(Form1denglu.main.bei3xiala=="1"&&row[15].ToString().Trim().Length>0)
								{
									comboBox9.Items.Remove(row[15].ToString());
									comboBox9.Items.Add(row[15].ToString());
									comboBox9.SelectedIndex=comboBox9.Items.IndexOf(row[15].ToString());
								}
								else
								{
									comboBox9.Text=row[15].ToString();
								}
							}
							if(Form1denglu.main.fangxinei=="11")
							{
								if(Form1denglu.main.bei4xiala=="1"&&row[16].ToString().Trim().Length>0)
								{
									comboBox10.Items.Remove(row[16].ToString());
									comboBox10.Items.Add(row[16].ToString());
									comboBox10.SelectedIndex=comboBox10.Items.IndexOf(row[16].ToString());
								}
								else
								{
									comboBox10.Text=row[16].ToString();
								}
							}
							if(Form1denglu.main.danjianei=="11"&&Form1denglu.main.bei5jin.Length==1)
							{
								if(Form1denglu.main.bei5xiala=="1"&&row[17].ToString().Trim().Length>0)
								{
									comboBox11.Items.Remove(row[17].ToString());
									comboBox11.Items.Add(row[17].ToString());
									comboBox11.SelectedIndex=comboBox11.Items.IndexOf(row[17].ToString());
								}
								else
								{
									comboBox11.Text=row[17].ToString();
								}
							}
							if(Form1denglu.main.kou2nei=="11")
							{
								if(Form1denglu.main.bei6xiala=="1"&&row[19].ToString().Trim().Length>0)
								{
									comboBox13.Items.Remove(row[19].ToString());
									comboBox13.Items.Add(row[19].ToString());
									comboBox13.SelectedIndex=comboBox13.Items.IndexOf(row[19].ToString());
								}
								else
								{
									comboBox13.Text=row[19].ToString();
								}
							}
							if(Form1denglu.main.kou1nei=="11")
							{
								if(Form1denglu.main.bei7xiala=="1"&&row[20].ToString().Trim().Length>0)
								{
									comboBox14.Items.Remove(row[20].ToString());
									comboBox14.Items.Add(row[20].ToString());
									comboBox14.SelectedIndex=comboBox14.Items.IndexOf(row[20].ToString());
								}
								else
								{
									comboBox14.Text=row[20].ToString();
								}
							}
							shougongxiala=false;
							textBox32.Enabled =true;
							textBox34.Enabled =true;
							textBox5.Enabled =true;
							comboBox3.Enabled=true;
							textBox5.ReadOnly =false;
						}
					}
					catch
					{
						qingchu();
					}
					if(liushuihaol.Text.Trim().Length==0)
					{
						maopibb="wu";
					}
					// shougongxiala is cleared again after the loop, so it ends false even when no
					// row matched.
					shougongxiala=false;
					jiancekehudanjia(textBox10.Text,"shangcidanjia");
					chexingjiance();
				}
			}
			catch
			{
			}
			// With bei5jin of length 2, bei5 comes only from chechehao and is loaded last, after
			// every other stage, so this value is the one left in comboBox11. It runs for both
			// accepted and rejected numbers.
			if(Form1denglu.main.bei5jin.Length==2)
			{
				string bei5sql;
				bei5sql="select bei5 from chechehao where chehao ='"+(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"'";
				try
				{
					DataTable bei5table=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,bei5sql);
					foreach(DataRow dr in bei5table.Rows)
					{
						if(Form1denglu.main.bei5xiala=="1"&&dr["bei5"].ToString().Trim().Length>0)
						{
							comboBox11.Items.Remove(dr["bei5"].ToString());
							comboBox11.Items.Add(dr["bei5"].ToString());
							comboBox11.SelectedIndex=comboBox11.Items.IndexOf(dr["bei5"].ToString());
						}
						else
						{
							comboBox11.Text=dr["bei5"].ToString();
						}
					}
				}
				catch
				{
				}
			}
		}
	}
}
