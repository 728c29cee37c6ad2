using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace JALBELIO
{
	public partial class Liangshi : ImeForm
	{
		#region 自定义
		// queding taken from Ellanor's text, adapted to this screen's controls
		/// <summary>
		/// Validates and fills one weighing. Order matters: the first failing check shows its
		/// message and ends the pass, and only the final else writes weights, times and net weight.
		/// Several branches call queding() again after a dialog sets a flag (tishiyunxu, tongyi, or
		/// textBox10), so each flag must stay set or the same dialog returns on the next pass.
		/// </summary>
		public void queding()
		{
			// Every error in the method is swallowed by the outer catch, so a parse failure
			// partway through leaves the form half filled with no message.
			try
			{
				#region 时间差异验证
				// When bei1cinei is 44 the gross, tare, net and deducted-net labels are hidden
				// before any check runs.
				if( Form1denglu.main.bei1cinei == 44)
				{
					label21.Visible = false;
					label22.Visible = false;
					label23.Visible = false;
					label38.Visible = false;
				}
				// A negative qiuhe stops the weighing here; only zero (read the live scale) or a
				// positive value (use qiuhe as the weight) reaches the later branches.
				if(qiuhe<0)
				{
					MessageBox.Show("取完 车头 车尾 的重量后 才可以点【确定】！！！","错误提示！取重不完整！");
					return;
				}
				#region 时间差异判断
				// dif stays a zero span if either parse fails, so the day-gap warnings below are
				// then skipped.
				System.TimeSpan dif=new System.TimeSpan();
				try 
				{
					DateTime d=DateTime.Parse(Form1denglu.main.xitongshijian);//开机时间
					// Formatting Now and parsing it back drops the fractional seconds, so both
					// operands are whole seconds.
					DateTime dd=DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
					dif=dd.Subtract(d);//两日期相减			
				}
				catch
				{
				}
				#endregion
				#region 货车号信息显示用的变量
				// Only slots 0 to 6 are filled; the rest stay null and the array is passed whole
				// to the repeat-weighing dialog.
				String[] shujuguobang=new String[20];
				// For a gross weighing, an unfinished record (wancheng '0') with the same plate
				// counts as a repeat and sets maoi; with several rows, the last row wins.
				if (maopi =="mz")  
				{
					// The plate is the prefix box plus the number box, with single quotes doubled
					// so a quote in the plate cannot end the SQL literal.
					key = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where " +
						"chehao= '"  +(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"'"+
						"and wancheng='0' ";
					try
					{
						DataTable dt=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,key);//如果存在从数据库中提取
						foreach (DataRow row in dt.Rows)
						{
							shujuguobang[0] = row[0].ToString();
							shujuguobang[1] = row[1].ToString();
							shujuguobang[2] = row[2].ToString();
							shujuguobang[3] = row[3].ToString();
							shujuguobang[4] = row[4].ToString();
							shujuguobang[5] = row[5].ToString();
							shujuguobang[6] = row[6].ToString();
							maoi = 1;
						}
					}
					catch
					{
					}
				}
				// For a tare weighing, a record with wancheng '2' for the same plate counts as a
				// repeat and sets pii.
				if (maopi =="pz")  
				{
					key = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where " +
						"chehao= '"  +(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'","''")+"' and wancheng = '2' ";
					try
					{
						DataTable dt=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,key);
						foreach (DataRow row in dt.Rows)
						{

							shujuguobang[0] = row[0].ToString();
							shujuguobang[1] = row[1].ToString();
							shujuguobang[2] = row[2].ToString();
							shujuguobang[3] = row[3].ToString();
							shujuguobang[4] = row[4].ToString();
							shujuguobang[5] = row[5].ToString();
							shujuguobang[6] = row[6].ToString();
							pii=1;
						}
					}
					catch
					{
					}
				}
				#endregion
				#region 称重间隔警告提示
				// The day-gap warning applies only when getshuliang() is above 1 and shijianyujing
				// is "1". Example: jingshiri "3" with a 5-day gap opens the dialog, but this
				// branch does not stop the weighing.
				if(Form1denglu.main.getshuliang()>1)
				{
					if(dif.Days >double.Parse(Form1denglu.main.jingshiri)&&Form1denglu.main.shijianyujing=="1")
					{
						Shijianchayi  sc= new Shijianchayi(dif.Days);
						sc.ShowDialog();
					}
				}
				#endregion
				#region 判断 0 值
				bool tongguooling =true;
				// With a two-character bei5jin and lishipi set, the zero-weight rejection below is
				// turned off.
				if(Form1denglu.main.bei5jin.Length==2&&lishipi==true)//有定制的 电子轮子时
				{
					tongguooling =false;
				}
				// Both readings equal to "000000" is treated as no indicator data, and the window
				// closes. The comparison is exact text, so "0" or "000.00" do not match.
				if(Form1denglu.main.getshuju().Equals("000000")&&Form1denglu.main.getshuju2().Equals("000000"))
				{
					MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！","1:仪表未打开？2:COM口损坏？3:未设置通讯？");
					this.Close();
				}
				else if(textBox3.TextLength == 0&&chehaoBox.Text!="牛")
				{
					MessageBox.Show("请输入"+Form1denglu.main.chehaoname,"提示警告！");
				}
				else if(tongguooling &&qiuhe==0&&double.Parse(Form1denglu.main.getshuju())==0&&double.Parse(Form1denglu.main.getshuju2())==0)
				{
					MessageBox.Show("0 值为无效数值 不能称重！");
				}
				#endregion
				#region 时间判断警告提示
				else if(Form1denglu.main.getshuliang()>1&&dif.Days<0 && Form1denglu.main.yanlijingshi=="1")
				{
					Shijianchayi  sc= new Shijianchayi(dif.Days);
					sc.ShowDialog();
				}
				else if (Form1denglu.main.qiangzhicoms=="1" && double.Parse(DateTime.Now.ToString("yyyy"))<double.Parse(Form1denglu.main.comsshijian))
				{
					MessageBox.Show("当前电脑时间为: " +   DateTime.Now.ToString("yyyy-MM-dd")+"  系统日期不正常!!!!"+"不允许过磅!!!!!","请先将 电脑日期 修改为正常!");
				}
				#endregion
				#region 对射
				else if (Form1denglu.main.qiyongkongzhi=="1"&&Form1denglu.main.moshi !="1"&&Form1denglu.main.Label_Response.Contains("遮挡"))
				{
					duisheledxianshiguo = true;
					xianglingLED("请注意停车位置  ");
					Form1denglu.main.PlaySound(Application.StartupPath+"\\lingyin\\"+"停车位置"+".wav");
					string zanshi="";
					Duisheyinchang duishewindow= new Duisheyinchang();
					duishewindow.ShowDialog(this, ref zanshi);
				}
				#endregion
				#region 非法过磅 第二次称重
				else if (qiuhe==0 &&Form1denglu.main.qiyongkongzhi == "1"&&Form1denglu.main.yicunflg==true)//是否允许  检查仪表是否归零 
				{
					MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！","非法过磅警告!!");
				}
				else if (maoi>0&&tishiyunxu==false)//重复过磅
				{
					if(Form1denglu.main.chongfu == "2")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.maozhongname);
						chongfu.ShowDialog(this, ref zanshi);
						// Any result of 2 characters or fewer, including an empty one, counts as
						// refusal and clears tishiyunxu.
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "3")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.maozhongname);
						chongfu.ShowDialog(this, ref zanshi);
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "1")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.maozhongname);
						chongfu.ShowDialog(this, ref zanshi);
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "4")
					{
						tishiyunxu=false;
						string di0=chehaoBox.Text.Trim()+textBox3.Text.Trim()+" ";
						string di1=Form1denglu.main.maozhongname+":"+label29.Text+" "+"已经存在! 尚未回皮！";
						string di2="上次过磅时间:"+label31.Text;
						Yijingcunzai chongfu= new Yijingcunzai(di0,di1,di2);
						chongfu.ShowDialog();
					}
				}
				#endregion
				#region 重复过磅
				else if (pii>0&&tishiyunxu==false)
				{
					if(Form1denglu.main.chongfu == "2")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.pizhongname);
						chongfu.ShowDialog(this, ref zanshi);
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "3")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.pizhongname);
						chongfu.ShowDialog(this, ref zanshi);
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "1")
					{
						string zanshi = "";
						Chongfuguobang chongfu= new Chongfuguobang(shujuguobang,Form1denglu.main.pizhongname);
						chongfu.ShowDialog(this, ref zanshi);
						if(zanshi.Length>2)
						{
							tishiyunxu=true;
							if(tihuanguo==false)
							{
								queding();
							}
						}
						else
						{
							tishiyunxu=false;
						}
					}
					else if(Form1denglu.main.chongfu == "4")
					{
						tishiyunxu=false;
						string di0=chehaoBox.Text.Trim()+textBox3.Text.Trim()+" ";
						string di1=Form1denglu.main.pizhongname+":"+label29.Text+" "+"已经存在! 尚未过重车！";
						string di2="上次过磅时间:"+label31.Text;
						Yijingcunzai chongfu= new Yijingcunzai(di0,di1,di2);
						chongfu.ShowDialog();
					}
				}
				#endregion
				else
				{
					#region 控制箱 是否开机
					// Applies when control is enabled and xieruyichang is "1". If the box is not
					// running or sends an empty response, the operator must accept the fault once.
					// tongyi remembers the acceptance so the re-run passes this block.
					if(Form1denglu.main.qiyongkongzhi=="1"&&Form1denglu.main.xieruyichang=="1")
					{
						if(Form1denglu.main.kongzhiyunxing==false||Form1denglu.main.Label_Response.Trim().Length==0)
						{
							if(tongyi==false)
							{
								// An empty response triggers the startup-fault handling before the
								// dialog is shown.
								if(Form1denglu.main.Label_Response.Trim().Length==0)
								{
									Form1denglu.main.zhixingkaijiyichang();
								}
								string zanshi="";
								Yichangtiti yichang = new Yichangtiti();
								yichang.ShowDialog(this, ref zanshi);
								// The fault text is appended on both paths whatever pzyichang was;
								// pzyichang is set to "1" so the record is marked.
								if(zanshi=="1")
								{
									tongyi=true;
									if(pzyichang=="1")
									{
										if(maopi=="mz")
										{
											ycxinxi=ycxinxi+" 称"+Form1denglu.main.maozhongname+"时,控制箱没开启!" ;
										}
										else
										{
											ycxinxi=ycxinxi+" 称"+Form1denglu.main.pizhongname+"时,控制箱没开启!" ;										
										}
										// After a gross/tare swap the re-run is skipped, so
										// swapped values are not overwritten by a new reading.
										if(tihuanguo)
										{
										}
										else
										{
											queding();
										}
									}
									else
									{
										pzyichang="1";
										if(maopi=="mz")
										{
											ycxinxi=ycxinxi+" 称"+Form1denglu.main.maozhongname+"时,控制箱没开启!" ;
										}
										else
										{
											ycxinxi=ycxinxi+" 称"+Form1denglu.main.pizhongname+"时,控制箱没开启!" ;										
										}
										if(tihuanguo)
										{
										}
										else
										{
											queding();
										}
									}
								}
								else
								{
									tongyi=false;
								}
								// Returns on both accept and refuse; on accept the nested queding
								// call has already finished the weighing.
								return;
							}
						}
					}
					#endregion
					#region 空置判断 是否是 非法过磅
					// With jiluB "1", a scale that has not been zeroed since its last save
					// (baocunblg false) refuses a new load. This is checked for each scale on its
					// own when only that scale has weight.
					if(qiuhe==0&&Form1denglu.main.jiluB=="1"&&double.Parse(Form1denglu.main.getshuju())>0&&double.Parse(Form1denglu.main.getshuju2())==0&&Form1denglu.main.baocunblg==false)//是否允许  检查仪表是否归零 
					{//非法过磅 第一次  不记数
						MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！","【警告】");
					}
					else if(qiuhe==0&&Form1denglu.main.jiluB=="1"&&double.Parse(Form1denglu.main.getshuju())==0&&double.Parse(Form1denglu.main.getshuju2())>0&&Form1denglu.main.baocunblg2==false)//检查仪表是否归零
					{//非法过磅 第一次  不记数
						MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！","【警告】");
					}
					#endregion
					#region 选择秤号
					else if ( qiuhe ==0&&double.Parse(Form1denglu.main.getshuju())>0&&double.Parse(Form1denglu.main.getshuju2())>0&&textBox10.Text.Trim().Length==0)//两个称都有重量
					{
						try
						{
							String zanshi="";
							Chenghao hao= new Chenghao(name);
							hao.ShowDialog(this, ref zanshi);
							// Any result other than the two scale names leaves textBox10 empty, so
							// the next click asks again.
							if(zanshi == "1号秤")
							{
								if(Form1denglu.main.jiluB=="1"&&Form1denglu.main.baocunblg==false)//是否允许  检查仪表是否归零 
								{
									MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！","【警告】！您设置了仪表不归零不允许保存数据！");
								}
								else
								{
									textBox10.Text = zanshi;
									if(tihuanguo==false)
									{
										queding();
									}
								}
							}
							else if (zanshi =="2号秤")
							{
								if(Form1denglu.main.jiluB=="1"&&Form1denglu.main.baocunblg2==false)//是否允许  检查仪表是否归零
								{
									MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！","【警告】！您设置了仪表不归零不允许保存数据！");
								}
								else
								{
									textBox10.Text = zanshi;
									if(tihuanguo==false)
									{
										queding();
									}
								}
							}
						}
						catch
						{
						}
					}
					#endregion
					#region 重量稳定
					else if(Form1denglu.main.qiyongwending!="0"&&Form1denglu.main.wendingd1==false&&Form1denglu.main.wendingd2==false)
					{
						MessageBox.Show("重量不稳定！");
					}
					#endregion
					else
					{
						try
						{
							#region 毛皮赋值
							// Gross weighing: the single scale with weight wins, otherwise the
							// scale already chosen in textBox10, otherwise a nonzero qiuhe is used
							// as is.
							if(maopi =="mz")
							{
								if(qiuhe==0&&double.Parse(Form1denglu.main.getshuju())>0&&double.Parse(Form1denglu.main.getshuju2())<=0)
								{
									textBox10.Text = "1号秤";
									// A xiaoshuweis setting other than "1" shows the raw reading
									// as is. With "1", a "kg" unit also shows it as is, while any
									// other unit divides by 1000. Example: 25340 with
									// zhongliangweishu 2 shows "25.34".
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox8.Text=double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun=="kg")//数字化仪表
										{
											textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
										}
										else
										{
											textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									// quzhong is kept in kilograms: a reading with xiaoshuweis not
									// "1" is taken as tonnes and multiplied by 1000, e.g. 25.34
									// becomes 25340.
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim());
									}
								}
								else if(qiuhe==0&&double.Parse(Form1denglu.main.getshuju2())>0&&double.Parse(Form1denglu.main.getshuju())<=0)
								{
									textBox10.Text = "2号秤";
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox8.Text=double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun=="kg")//数字化仪表
										{
											textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
										}
										else
										{
											textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									// Scale 2 uses xiaoshuweis2 for quzhong but xiaoshuweis for
									// the display, so the two settings must match for scale 2.
									if(Form1denglu.main.xiaoshuweis2!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim());
									}
								}
								else if(qiuhe==0&&textBox10.Text.Trim()=="1号秤")
								{
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox8.Text=double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun=="kg")//数字化仪表
										{
											textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
										}
										else
										{
											textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim());
									}
								}
								else if(qiuhe==0&&textBox10.Text.Trim()=="2号秤")
								{
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox8.Text=double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun=="kg")//数字化仪表
										{
											textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
										}
										else
										{
											textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									if(Form1denglu.main.xiaoshuweis2!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim());
									}
								}
								else if(qiuhe!=0)
								{
									textBox8.Text =qiuhe.ToString();						
								}
								#region 毛皮判断
								// A negative reading means the indicator was not zeroed or had
								// tare taken; nothing is recorded.
								if(double.Parse(textBox8.Text)<0)
								{
									MessageBox.Show("请置零后再进行称重！");
								}
								else
								{
									maozhongsibangl.Text =name;//司磅员
									maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//称毛重时间				
									button5.Enabled=true;
									button5.BackColor= Color.PaleGreen ;
									button5.Focus() ; 
									// The box is then overwritten from label21 and label22, so the
									// net weight uses the label values, not the fresh reading
									// written just above.
									textBox8.Text=label21.Text;//称毛重值
									textBox1.Text = label22.Text;//同时 皮重值等等

									if(textBox1.Text.Trim().Length>0)
									{
										label2.Text = "过磅单";
										// Thousands separators are stripped before parsing.
										// Example: "25,340" minus "12,100" gives 13240.
										double jingzhong= double.Parse(textBox8.Text.Replace(",","").Trim())-double.Parse(textBox1.Text.Replace(",","").Trim());//计算净重值
										// A zero net is accepted only when kouhuokuannei is "11";
										// any other zero or negative net offers to swap gross and
										// tare.
										if(jingzhong>0||(Form1denglu.main.kouhuokuannei=="11"&&jingzhong==0))
										{
											if(Form1denglu.main.kgdun =="kg")
											{
												label23.Text = jingzhong.ToString();//净重值  
											}
											else
											{
												label23.Text = jingzhong.ToString("F"+Form1denglu.main.zhongliangweishu) ;//净重值
											}
											button5.Enabled=true;
											button5.Focus() ; 
											button5.BackColor= Color.PaleGreen ;
										}
										else
										{

											DialogResult result =MessageBox.Show(Form1denglu.main.maozhongname+"小于"+Form1denglu.main.pizhongname+"你是否要置换！慎重选择！", 
												"严重错误！", 
												MessageBoxButtons.YesNo  , MessageBoxIcon.Warning);
											if(result==DialogResult.Yes)
											{
												#region 置换 毛皮重
												// The swap exchanges operator, time and weight
												// between the gross and tare fields, then sets
												// tihuanguo so nested re-runs stop. It also disables
												// button4.
												zhuanhuanguo = true;
												string si=maozhongsibangl.Text;
												maozhongsibangl.Text=pizhongsibangl.Text;
												pizhongsibangl.Text =si;
												string maozhongshij = maozhongshijianl.Text;
												maozhongshijianl.Text=pizhongshijianl.Text;
												pizhongshijianl.Text =maozhongshij;
												string zhi1="";
												string zhi2="";
												zhi1=textBox8.Text.Trim();
												zhi2=textBox1.Text.Trim();
												textBox8.Text=zhi2;
												textBox1.Text =zhi1;
												tihuanguo = true;
												label21.Text = textBox8.Text;//称毛重值
												label22.Text = textBox1.Text;//同时 皮重值等等
												double jingzhongs= double.Parse(textBox8.Text.Replace(",","").Trim())-double.Parse(textBox1.Text.Replace(",","").Trim());//计算净重值
												if(Form1denglu.main.kgdun =="kg")
												{
													label23.Text = jingzhongs.ToString();//净重值  
												}
												else
												{
													label23.Text = jingzhongs.ToString("F"+Form1denglu.main.zhongliangweishu) ;//净重值
												}
												button4.Enabled=false;
												button4.BackColor=Color.Transparent;
												#endregion
											}
											else
											{
												#region 清除 过磅数值
												// Declining clears the weighing and returns focus to
												// the end of the plate number.
												qingchu();
												shuruchehao();
												textBox3.Focus();
												this.textBox3.SelectionStart = this.textBox3.Text.Length;
												#endregion
											}
										}
									}
								}
								#endregion
							}
								#endregion
							#region 毛皮赋值
							else if(maopi=="pz")
							{
								//电子轮子
								if(Form1denglu.main.bei5jin.Length==2&&lishipi==true)//有定制的 电子轮子时
								{
									string chehaozx = chehaoBox.Text.Trim()+textBox3.Text.Trim();//车号
									string ck = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang from chengzhong ";
									if(beijingshezhi=="√")
									{
										ck=ck+" where "+Form1denglu.main.dangriziduan+" and  chehao = '"+chehaozx.Trim().Replace("'","''")+"' and wancheng='0' ";
									}
									else
									{
										ck=ck+" where chehao = '"+chehaozx.Trim().Replace("'","''")+"' and wancheng='0' ";
									}

									try
									{
										DataTable dt=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,ck);
										foreach (DataRow row in dt.Rows)//有上次记录
										{
											DateTime dqr=System.DateTime.Now;
											DateTime li=DateTime.Parse(row[4].ToString());
											TimeSpan dif1=dqr.Subtract(li);
											// Whole minutes are taken from the text before the
											// decimal point. A span with an exact whole-minute
											// value has no "." and Substring throws; the error is
											// caught and the copy is skipped.
											int chazhi=int.Parse(dif1.TotalMinutes.ToString().Substring(0,dif1.TotalMinutes.ToString().IndexOf(".")));
											// With a limit set, a gap under xianzhishijian minutes
											// only sets xianzhixinxi. A negative gap (clock moved
											// back) shows a warning and stops reading rows.
											if(xianzhishijian !=0)
											{
												if(chazhi>=0)
												{
													if(chazhi< xianzhishijian)
													{
														xianzhixinxi="该车号:"+"上次过磅时间："+li.ToString()+"！本次过磅时间" +dqr.ToString()+"！  "+xianzhishijian+"分钟内不允许二次称重!";
													}
												}
												else
												{
													MessageBox.Show("上次过磅时间："+li.ToString()+"！本次过磅时间"+dqr.ToString()+"！  "+"当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！","［二次称重限制提示］");
													break;
												}
											}
											liushuihaol.Text=row[0].ToString();//流水号
											if(Form1denglu.main.kgdun =="kg")
											{
												textBox8.Text=row[3].ToString();//毛重
											}
											else
											{
												// In tonne mode the stored kilograms are divided by
												// 1000, e.g. 25340 gives 25.34.
												double danweichangge=double.Parse(row[3].ToString())/1000;
												textBox8.Text=danweichangge.ToString();//毛重
											}
											maozhongsibangl.Text = row[5].ToString();//第一司磅员
											maozhongshijianl.Text=li.ToString("yyyy-MM-dd HH:mm:ss");//第一次称重时间
										}
									}
									catch
									{
									}
								}
								else if(double.Parse(Form1denglu.main.getshuju())>0&&double.Parse(Form1denglu.main.getshuju2())<=0)
								{
									textBox10.Text = "1号秤";
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox1.Text=double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun=="kg")//数字化仪表
										{
											textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
										}
										else
										{
											textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									if(Form1denglu.main.qiyongshurupizhong == "1")
									{
										textBox1.Text=textBox1.Text;
									}
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju().Trim());
									}
								}
								else if(double.Parse(Form1denglu.main.getshuju2())>0&&double.Parse(Form1denglu.main.getshuju())<=0)
								{
									textBox10.Text = "2号秤";
									if(Form1denglu.main.xiaoshuweis!="1")
									{
										textBox1.Text=double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
									}
									else
									{
										if(Form1denglu.main.kgdun == "kg")//数字化仪表
										{
											textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
										}
										else if (Form1denglu.main.kgdun == "吨")
										{
											textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
										}
									}
									if(Form1denglu.main.qiyongshurupizhong =="1")
									{
										textBox1.Text=textBox1.Text;
									}
									if(Form1denglu.main.xiaoshuweis2!="1")
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim())*1000;
									}
									else
									{
										quzhong=double.Parse(Form1denglu.main.getshuju2().Trim());
									}
								}
								else
								{
									if(textBox10.Text=="1号秤")
									{
										if(Form1denglu.main.xiaoshuweis!="1")
										{
											textBox1.Text=double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
										}
										else
										{
											if(Form1denglu.main.kgdun=="kg")//数字化仪表
											{
												textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
											}
											else
											{
												textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
											}
										}
										if(Form1denglu.main.xiaoshuweis!="1")
										{
											quzhong=double.Parse(Form1denglu.main.getshuju().Trim())*1000;
										}
										else
										{
											quzhong=double.Parse(Form1denglu.main.getshuju().Trim());
										}
									}
									else if(textBox10.Text=="2号秤")
									{
										if(Form1denglu.main.xiaoshuweis!="1")
										{
											textBox1.Text=double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
										}
										else
										{
											if(Form1denglu.main.kgdun=="kg")//数字化仪表
											{
												textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
											}
											else
											{
												textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())/1000).ToString("F"+Form1denglu.main.zhongliangweishu);
											}
										}
										if(Form1denglu.main.xiaoshuweis2!="1")
										{
											quzhong=double.Parse(Form1denglu.main.getshuju2().Trim())*1000;
										}
										else
										{
											quzhong=double.Parse(Form1denglu.main.getshuju2().Trim());
										}
									}
									if(Form1denglu.main.qiyongshurupizhong =="1")
									{
										textBox1.Text=textBox1.Text;
									}
								}
								#region 皮重判断
								// A negative tare means the indicator must be zeroed first;
								// nothing is recorded.
								if(double.Parse(textBox1.Text)<0)
								{
									MessageBox.Show("请按仪表的置零键后再进行称重！");
								}
								else
								{
									pizhongshijianl.Text =  System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//称皮重时间
									pizhongsibangl.Text =name;
									button5.Enabled=true;
									button5.BackColor= Color.PaleGreen ;
									textBox8.Text=label21.Text;
									textBox1.Text = label22.Text;
									if(textBox8.Text.Length>0)
									{
										label2.Text = "过磅单";
										double jingzhong= double.Parse(textBox8.Text.Replace(",","").Trim())-double.Parse(textBox1.Text.Replace(",","").Trim());//计算净重值
										if(jingzhong>0||(Form1denglu.main.kouhuokuannei=="11"&&jingzhong==0))
										{
											if(Form1denglu.main.kgdun =="kg")
											{
												label23.Text = jingzhong.ToString();//净重值  
											}
											else
											{
												label23.Text = jingzhong.ToString("F"+Form1denglu.main.zhongliangweishu) ;//净重值
											}
											button5.Enabled=true;
											button5.BackColor= Color.PaleGreen ;
											button5.Focus() ; 
										}
										else
										{
											DialogResult result =MessageBox.Show(Form1denglu.main.maozhongname+"小于"+Form1denglu.main.pizhongname+"你是否要置换！慎重选择！", 
												"严重错误！", 
												MessageBoxButtons.YesNo  , MessageBoxIcon.Warning);
											if(result==DialogResult.Yes)
											{
												#region 置换 毛皮重
												zhuanhuanguo = true;
												string si=maozhongsibangl.Text;
												maozhongsibangl.Text=pizhongsibangl.Text;
												pizhongsibangl.Text =si;
												string maozhongshij = maozhongshijianl.Text;
												maozhongshijianl.Text=pizhongshijianl.Text;
												pizhongshijianl.Text =maozhongshij;
												string zhi1="";
												string zhi2="";
												zhi1=textBox8.Text.Trim();
												zhi2=textBox1.Text.Trim();
												textBox8.Text=zhi2.Trim();
												textBox1.Text =zhi1.Trim();
												tihuanguo = true;
												label21.Text = textBox8.Text;//称毛重值
												label22.Text = textBox1.Text;//同时 皮重值等等
												double jingzhongs= double.Parse(textBox8.Text.Replace(",","").Trim())-double.Parse(textBox1.Text.Replace(",","").Trim());//计算净重值
												if(Form1denglu.main.kgdun =="kg")
												{
													label23.Text = jingzhongs.ToString();//净重值  
												}
												else
												{
													label23.Text = jingzhongs.ToString("F"+Form1denglu.main.zhongliangweishu) ;//净重值
												}
												button4.Enabled=false;
												button4.BackColor=Color.Transparent;
												#endregion
											}
											else
											{
												#region 清除 过磅数值
												qingchu();
												shuruchehao();
												textBox3.Focus();
												this.textBox3.SelectionStart = this.textBox3.Text.Length;
												#endregion
											}
										}
									}
								}
								#endregion
							}
							#endregion
							#region 毛皮赋值
							// With no deduction in textBox5, the deducted net equals the net. A
							// blank box counts as no deduction.
							if(textBox5.Text.Trim().Length==0||double.Parse( textBox5.Text.Trim())==0)
							{
								label38.Text=label23.Text.Trim();
							}
							#endregion
							#region 大小写
							// With qiyonglingkou "1", blank deduction boxes become "0", and the
							// capital-numeral text uses the weight after deduction from shizhong
							// when it is positive, otherwise the plain net.
							if(Form1denglu.main.qiyonglingkou == "1")//开启零扣 就判断
							{
								#region 判断是否为 空 赋值为 0
								if(textBox5.Text.Trim().Length ==0)
								{
									textBox5.Text="0";
								}
								if(textBox2.Text.Trim().Length ==0)
								{
									textBox2.Text="0";
								}
								#endregion
								double charge=0;//扣杂后的的重量
								if(label23.Text.Trim().Length>0&&double.Parse(label23.Text.Trim())>0)//用于大小写显示
								{
									charge =  shizhong(double.Parse(label23.Text));//扣杂后的重量
								}
								// A negative net after deduction clears the form and puts zimu
								// back into the plate box.
								if(label38.Text.Trim().Length>0&&double.Parse(label38.Text.Trim())<0)
								{
									MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
									qingchu();
									textBox9.Text="0";
									textBox3.Text=Form1denglu.main.zimu.Trim();
									textBox3.Focus();
									textBox3.SelectionStart = textBox3.SelectionStart+1;
								}
								if(charge>0)
								{
									//显示大写 扣杂后的重量
									label25.Text=Daxie.daxie(charge);
								}
								else if(label23.Text.Trim().Length>0)
								{
									label25.Text=Daxie.daxie(double.Parse(label23.Text.Trim()));
								}
							}
							else if(label23.Text.Trim().Length>0)
							{
								label25.Text=Daxie.daxie(double.Parse(label23.Text.Trim()));
							}
							#endregion
							#region 超限
							try
							{
								// Mode 2 compares the net weight with chaoxianzhong. A dialog
								// result of "0" clears the form; with chaoxianbaocun "3" any other
								// result caps the net at the limit.
								if(Form1denglu.main.qiyongchaoxian=="2"&&chaoxianzhong >0&&label23.Text.Trim().Length>0&&double.Parse(label23.Text.Trim())>0&&double.Parse(label23.Text.Trim())>chaoxianzhong)
								{
									string zan="";
									Chaoxianle chaoxianl=new Chaoxianle(this.chehaoBox.Text.Trim()+textBox3.Text.Trim(),chaoxianzhong.ToString(),this.label23.Text.Trim());
									chaoxianl.ShowDialog(this, ref zan);
									if(Form1denglu.main.chaoxianbaocun=="3")
									{
										if(zan=="0")
										{
											qingchu();
											textBox3.Text="";
										}
										else
										{
											this.label23.Text=chaoxianzhong.ToString();
											if(textBox5.Text.Trim().Length==0||double.Parse(textBox5.Text.Trim())==0)
											{
												label38.Text=label23.Text.Trim();
											}
											double szc=0;
											if(Form1denglu.main.qiyonglingkou=="1")
											{
												szc=shizhong(chaoxianzhong);
											}
											label25.Text=Daxie.daxie(szc>0?szc:chaoxianzhong);
											this.button5.Focus();
										}
									}
									else
									{
										if(zan=="0")
										{
											qingchu();
											textBox3.Text="";
										}
										else
										{
											this.button5.Focus();
										}
									}
								}
							}
							catch
							{
							}
							#endregion
							#region 收费判断
							shoufeipanduan();
							#endregion

							// The check for tare taken or zeroing on the indicator runs only after
							// charges are computed.
							fangshu();//仪表去皮或者置零时 判断数据
							button5.Focus() ; //按键获取焦点
						}
						catch
						{
						}
						#region 超限
						try
						{
							// Mode 1 applies the same limit dialog to the gross weight and only on
							// gross weighings; chaoxianbaocun "3" caps the gross.
							if(maopi.Equals("mz")&&Form1denglu.main.qiyongchaoxian=="1"&&chaoxianzhong >0&&textBox8.Text.Trim().Length>0&&double.Parse(textBox8.Text.Trim())>0&&double.Parse(textBox8.Text.Trim())>chaoxianzhong)
							{
								string zan1="";
								Chaoxianle chaoxianl=new Chaoxianle(this.chehaoBox.Text.Trim()+textBox3.Text.Trim(),chaoxianzhong.ToString(),this.textBox8.Text.Trim());
								chaoxianl.ShowDialog(this, ref zan1);
								if(Form1denglu.main.chaoxianbaocun=="3")
								{
									if(zan1=="0")
									{
										qingchu();
										textBox3.Text="";
									}
									else
									{
										this.textBox8.Text=chaoxianzhong.ToString();
										this.button5.Focus();
									}
								}
								else
								{
									if(zan1=="0")
									{
										qingchu();
										textBox3.Text="";
									}
									else
									{
										this.button5.Focus();
									}
								}
							}
						}
						catch
						{
						}
						#endregion
						#region 超限
						try
						{
							// Mode 3 moves the excess from gross to tare so net stays the same.
							// Example: gross 55, limit 49, tare 15 gives excess 6 and a new tare
							// of 9, so gross 49 minus tare 9 keeps the net of 40.
							if(Form1denglu.main.qiyongchaoxian=="3"&&chaoxianzhong >0&&textBox8.Text.Trim().Length>0&&Convert.ToDouble(textBox8.Text.Trim())>0&&Convert.ToDouble(textBox8.Text.Trim())>chaoxianzhong&&Convert.ToDouble(textBox1.Text.Trim())>0&&Convert.ToDouble(label23.Text.Trim())>0)
							{
								double aqwsd=Convert.ToDouble(textBox8.Text.Trim())-chaoxianzhong;
								double aws=Convert.ToDouble(textBox1.Text.Trim())-aqwsd;
								// "f2" followed by removing ".00" leaves whole numbers without
								// decimals, e.g. 9.00 becomes "9" and 9.50 stays "9.50".
								string s1=aws.ToString("f2").Replace(".00","");
								string s2=chaoxianzhong.ToString();
								string zan2="";
								Chaoxiantishi22 chaoxianl22=new Chaoxiantishi22(this.chehaoBox.Text.Trim()+textBox3.Text.Trim(),chaoxianzhong.ToString(),this.textBox8.Text.Trim(),this.textBox1.Text.Trim(),this.label23.Text.Trim(),s2,s1,label23.Text.Trim());
								chaoxianl22.ShowDialog(this, ref zan2);
								// On acceptance the real gross and tare are appended to ycxinxi
								// and the record is marked through pzyichang.
								if(zan2=="1")
								{
									pzyichang="1";
									this.ycxinxi=this.ycxinxi+"实际毛重:"+this.textBox8.Text+"实际皮重:"+this.textBox1.Text;
									this.textBox1.Text=s1;
									this.textBox8.Text=s2;
									this.button4.BackColor=Color.Transparent;
									this.button4.Enabled=false;
								}
							}
						}
						catch
						{
						}
						#endregion
					}
				}
			}
			catch
			{
			}
		}
		#endregion
	}
	#endregion
}
