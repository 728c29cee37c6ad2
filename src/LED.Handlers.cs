/*
 * Event handlers for a form that sets up multi-line LED screens in four panels: two report with
 * host-row status text and two with secondary-row status text. A row-count combo box in each panel
 * enables the controls of the first one to four rows. Content combo boxes write a description of
 * the chosen content into a per-row label. Send buttons first call a connect helper, then pass the
 * chosen text to Ledsdk.LED_SendText, and write success or failure into that same per-row label. A
 * return value of 0 counts as success. Other handlers filter key presses in address and port
 * boxes, send a fixed sample to LED_SendSound, or ping an address.
 */
using System;
using System.Resources;
using System.Windows.Forms;
namespace JALBELIO
{
	public partial class LED : ImeForm
	{
		/// <summary>
		/// Rebuilds label15's description of row one. The static-text marker is tested first, then
		/// textBox10, then textBox11. If both text boxes hold the same word, the textBox10 wording
		/// wins. Any other selection clears the label.
		/// </summary>
		private void comboBox3_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox3.Text == "静态文本")
			{
				this.label15.Text = "第一行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				// String == is an exact ordinal comparison, so a trailing space or different case
				// in textBox10 stops the match and the label falls through to the next test.
				if (this.comboBox3.Text == this.textBox10.Text)
				{
					this.label15.Text = "第一行:显示厂区内所有" + this.textBox10.Text + "数量！";
				}
				else
				{
					if (this.comboBox3.Text == this.textBox11.Text)
					{
						this.label15.Text = "第一行:显示厂区内所有" + this.textBox11.Text + "数量！";
					}
					else
					{
						this.label15.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Sets the enabled state of all sixteen row controls in every branch, so the result never
		/// depends on the previous selection. Row one is label1/comboBox3/button3/label15, row two
		/// is label2/comboBox5/button5/label4, row three is label14/comboBox7/button6/label3, and
		/// row four is label31/comboBox12/button2/label20. Text matching none of the four choices
		/// leaves every control as it was.
		/// </summary>
		private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox1.Text == "一行LED屏")
			{
				this.label1.Enabled = true;
				this.comboBox3.Enabled = true;
				this.button3.Enabled = true;
				this.label15.Enabled = true;
				this.label2.Enabled = false;
				this.comboBox5.Enabled = false;
				this.button5.Enabled = false;
				this.label4.Enabled = false;
				this.label14.Enabled = false;
				this.comboBox7.Enabled = false;
				this.button6.Enabled = false;
				this.label3.Enabled = false;
				this.label31.Enabled = false;
				this.comboBox12.Enabled = false;
				this.button2.Enabled = false;
				this.label20.Enabled = false;
				return;
			}
			if (this.comboBox1.Text == "两行LED屏")
			{
				this.label1.Enabled = true;
				this.comboBox3.Enabled = true;
				this.button3.Enabled = true;
				this.label15.Enabled = true;
				this.label2.Enabled = true;
				this.comboBox5.Enabled = true;
				this.button5.Enabled = true;
				this.label4.Enabled = true;
				this.label14.Enabled = false;
				this.comboBox7.Enabled = false;
				this.button6.Enabled = false;
				this.label3.Enabled = false;
				this.label31.Enabled = false;
				this.comboBox12.Enabled = false;
				this.button2.Enabled = false;
				this.label20.Enabled = false;
				return;
			}
			if (this.comboBox1.Text == "三行LED屏")
			{
				this.label1.Enabled = true;
				this.comboBox3.Enabled = true;
				this.button3.Enabled = true;
				this.label15.Enabled = true;
				this.label2.Enabled = true;
				this.comboBox5.Enabled = true;
				this.button5.Enabled = true;
				this.label4.Enabled = true;
				this.label14.Enabled = true;
				this.comboBox7.Enabled = true;
				this.button6.Enabled = true;
				this.label3.Enabled = true;
				this.label31.Enabled = false;
				this.comboBox12.Enabled = false;
				this.button2.Enabled = false;
				this.label20.Enabled = false;
				return;
			}
			// The last branch needs no return because no test follows it.
			if (this.comboBox1.Text == "四行LED屏")
			{
				this.label1.Enabled = true;
				this.comboBox3.Enabled = true;
				this.button3.Enabled = true;
				this.label15.Enabled = true;
				this.label2.Enabled = true;
				this.comboBox5.Enabled = true;
				this.button5.Enabled = true;
				this.label4.Enabled = true;
				this.label14.Enabled = true;
				this.comboBox7.Enabled = true;
				this.button6.Enabled = true;
				this.label3.Enabled = true;
				this.label31.Enabled = true;
				this.comboBox12.Enabled = true;
				this.button2.Enabled = true;
				this.label20.Enabled = true;
			}
		}
		/// <summary>
		/// Same decision chain as the row-one handler, against textBox10 then textBox11, written to
		/// label4. button5 later overwrites label4 with its send status.
		/// </summary>
		private void comboBox5_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox5.Text == "静态文本")
			{
				this.label4.Text = "第二行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox5.Text == this.textBox10.Text)
				{
					this.label4.Text = "第二行:显示厂区内所有" + this.textBox10.Text + "数量！";
				}
				else
				{
					if (this.comboBox5.Text == this.textBox11.Text)
					{
						this.label4.Text = "第二行:显示厂区内所有" + this.textBox11.Text + "数量！";
					}
					else
					{
						this.label4.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Row-three version of the same chain, written to label3, which button6 also uses for its
		/// send status.
		/// </summary>
		private void comboBox7_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox7.Text == "静态文本")
			{
				this.label3.Text = "第三行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox7.Text == this.textBox10.Text)
				{
					this.label3.Text = "第三行:显示厂区内所有" + this.textBox10.Text + "数量！";
				}
				else
				{
					if (this.comboBox7.Text == this.textBox11.Text)
					{
						this.label3.Text = "第三行:显示厂区内所有" + this.textBox11.Text + "数量！";
					}
					else
					{
						this.label3.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Closing the form is the only action of this menu item.
		/// </summary>
		private void toolStripMenuItem_0_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Sends comboBox5's text as row two of this panel. chushihua runs first, then the static
		/// marker is stripped, then a flag is chosen from the JudgeChinese count and the length,
		/// and finally the text goes out through LED_SendText.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			this.chushihua();
			short num = 0;
			string text = this.comboBox5.Text;
			// Replace removes every occurrence of the marker, so selecting the bare marker leaves
			// an empty string to send.
			text = text.Replace("静态文本", "");
			// The flag starts at 1, so if JudgeChinese throws, the empty catch keeps 1 and the
			// send still proceeds.
			byte b = 1;
			checked
			{
				try
				{
					int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
					// The dot is appended before the limits below are checked, so they see the
					// longer string. For example, a count of 2 with length 2 becomes length 3.
					if (num2 == text.Length)
					{
						text += ".";
					}
					// The flag is 0 only when the count is at most 7 and the length at most 13,
					// with tighter length caps: 10 once the count reaches 4, 8 when the count is
					// 6, and 12 when it is 3. For example, count 5 with length 9 gives 0, count 5
					// with length 11 gives 1, count 3 with length 13 gives 1, and count 8 always
					// gives 1.
					if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
					{
						b = 0;
					}
					else
					{
						b = 1;
					}
				}
				catch (Exception)
				{
				}
				char[] p = text.ToCharArray();
				// The row character '1' is paired with the second-row status text. The 4 and 3
				// arguments are the same in every send from this panel.
				num = Ledsdk.LED_SendText('1', b, 4, 3, p);
				// Only 0 is treated as success. Either way the other rows' labels are blanked, so
				// their descriptions are lost after a send.
				if (num == 0)
				{
					this.label3.Text = "";
					this.label15.Text = "";
					this.label4.Text = "主机第二行已发送！";
					this.label20.Text = "";
				}
				else
				{
					this.label20.Text = "";
					this.label3.Text = "";
					this.label15.Text = "";
					this.label4.Text = "主机第二行发送失败！！";
				}
			}
		}
		/// <summary>
		/// Row-three counterpart of button5. It reads comboBox7, uses row character '2', and
		/// reports in label3, with the same flag rules and the same default of 1.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			this.chushihua();
			short num = 0;
			string text = this.comboBox7.Text;
			text = text.Replace("静态文本", "");
			byte b = 1;
			checked
			{
				try
				{
					int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
					if (num2 == text.Length)
					{
						text += ".";
					}
					if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
					{
						b = 0;
					}
					else
					{
						b = 1;
					}
				}
				catch (Exception)
				{
				}
				char[] p = text.ToCharArray();
				// The flag and the fixed 4 and 3 follow the same rules as the row-two send; only
				// the row character differs.
				num = Ledsdk.LED_SendText('2', b, 4, 3, p);
				if (num == 0)
				{
					this.label4.Text = "";
					this.label15.Text = "";
					this.label3.Text = "主机第三行已发送！";
					this.label20.Text = "";
				}
				else
				{
					this.label20.Text = "";
					this.label4.Text = "";
					this.label15.Text = "";
					this.label3.Text = "主机第三行发送失败！！";
				}
			}
		}
		/// <summary>
		/// Sends a fixed sample string to LED_SendSound after chushihua. The return value is
		/// ignored, so no status is shown.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			this.chushihua();
			string text = "重量:12.75吨";
			char[] chr = text.ToCharArray();
			Ledsdk.LED_SendSound(chr);
		}
		/// <summary>
		/// Sends one ICMP echo with Ping.Send's default timeout, blocking the calling thread until
		/// a reply or timeout. It returns true only for an IPStatus.Success reply. Any exception,
		/// such as an unresolvable host name, is swallowed and yields false.
		/// </summary>
		public bool PingLED(string IPAddress)
		{
			bool result = false;
			string status = "";
			System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
			try
			{
				try
				{
					System.Net.NetworkInformation.PingReply pingReply = ping.Send(IPAddress);
					if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
					{
						// The sentinel "111" carries the outcome out of the try so the finally
						// block can turn it into the result.
						status = "111";
					}
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				if (status == "111")
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// F12 enables textBox8, textBox19, textBox9 and textBox22. textBox8 and textBox22 supply
		/// the port half of the addresses used by chushihuafuji1 and chushihuafuji2. Nothing in
		/// this handler disables them again.
		/// </summary>
		private void LED_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F12)
			{
				this.textBox8.Enabled = true;
				this.textBox19.Enabled = true;
				this.textBox9.Enabled = true;
				this.textBox22.Enabled = true;
			}
		}
		/// <summary>
		/// Same scheme for the panel whose sends use chushihuafuji1. Row one is
		/// label22/comboBox10/button9/label26, row two is label25/comboBox6/button8/label21, row
		/// three is label24/comboBox4/button7/label23, and row four is
		/// label55/comboBox17/button15/label69.
		/// </summary>
		private void comboBox8_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox8.Text == "一行LED屏")
			{
				this.label22.Enabled = true;
				this.comboBox10.Enabled = true;
				this.button9.Enabled = true;
				this.label26.Enabled = true;
				this.label21.Enabled = false;
				this.label25.Enabled = false;
				this.comboBox6.Enabled = false;
				this.button8.Enabled = false;
				this.label23.Enabled = false;
				this.label24.Enabled = false;
				this.comboBox4.Enabled = false;
				this.button7.Enabled = false;
				this.label69.Enabled = false;
				this.label55.Enabled = false;
				this.comboBox17.Enabled = false;
				this.button15.Enabled = false;
				return;
			}
			if (this.comboBox8.Text == "两行LED屏")
			{
				this.label22.Enabled = true;
				this.comboBox10.Enabled = true;
				this.button9.Enabled = true;
				this.label26.Enabled = true;
				this.label25.Enabled = true;
				this.comboBox6.Enabled = true;
				this.button8.Enabled = true;
				this.label21.Enabled = true;
				this.label24.Enabled = false;
				this.comboBox4.Enabled = false;
				this.button7.Enabled = false;
				this.label23.Enabled = false;
				this.label55.Enabled = false;
				this.comboBox17.Enabled = false;
				this.button15.Enabled = false;
				this.label69.Enabled = false;
				return;
			}
			if (this.comboBox8.Text == "三行LED屏")
			{
				this.label22.Enabled = true;
				this.comboBox10.Enabled = true;
				this.button9.Enabled = true;
				this.label26.Enabled = true;
				this.label25.Enabled = true;
				this.comboBox6.Enabled = true;
				this.button8.Enabled = true;
				this.label21.Enabled = true;
				this.label24.Enabled = true;
				this.comboBox4.Enabled = true;
				this.button7.Enabled = true;
				this.label23.Enabled = true;
				this.label55.Enabled = false;
				this.comboBox17.Enabled = false;
				this.button15.Enabled = false;
				this.label69.Enabled = false;
				return;
			}
			if (this.comboBox8.Text == "四行LED屏")
			{
				this.label22.Enabled = true;
				this.comboBox10.Enabled = true;
				this.button9.Enabled = true;
				this.label26.Enabled = true;
				this.label25.Enabled = true;
				this.comboBox6.Enabled = true;
				this.button8.Enabled = true;
				this.label21.Enabled = true;
				this.label24.Enabled = true;
				this.comboBox4.Enabled = true;
				this.button7.Enabled = true;
				this.label23.Enabled = true;
				this.label55.Enabled = true;
				this.comboBox17.Enabled = true;
				this.button15.Enabled = true;
				this.label69.Enabled = true;
			}
		}
		/// <summary>
		/// Builds "address:port" from textBox4 and textBox8, so "A" and "5005" give "A:5005", and
		/// passes it with 1 to LED_Connect. The result goes to label21, which the row-two handlers
		/// of this panel also write, so a later send overwrites it.
		/// </summary>
		private void chushihuafuji1()
		{
			short num = 0;
			checked
			{
				string text = this.textBox4.Text + ":" + this.textBox8.Text;
				num = Ledsdk.LED_Connect(1, text.ToCharArray());
				if (num == 0)
				{
					this.label21.Text = "初始化成功！";
				}
				else
				{
					this.label21.Text = "初始化失败！！";
				}
			}
		}
		/// <summary>
		/// Same connect string built from textBox7 and textBox22, but the result is discarded.
		/// Callers see a failed connect only through the return value of the following send.
		/// </summary>
		private void chushihuafuji2()
		{
			checked
			{
				string text = this.textBox7.Text + ":" + this.textBox22.Text;
				Ledsdk.LED_Connect(1, text.ToCharArray());
			}
		}
		/// <summary>
		/// Sends comboBox10's text as row one through chushihuafuji1. Unlike the host-panel sends,
		/// no JudgeChinese check is made: the flag is fixed at 0 and the other arguments are 3 and
		/// 100.
		/// </summary>
		private void button9_Click(object sender, EventArgs e)
		{
			this.chushihuafuji1();
			short num = 0;
			checked
			{
				string text = this.comboBox10.Text;
				text = text.Replace("静态文本", "");
				// The suffix is added after stripping the marker, so selecting the bare static
				// marker sends just ":50609".
				text += ":50609";
				char[] p = text.ToCharArray();
				num = Ledsdk.LED_SendText('0', 0, 3, 100, p);
				// On success label21 is blanked, which erases the connect result chushihuafuji1
				// wrote just before.
				if (num == 0)
				{
					this.label21.Text = "";
					this.label23.Text = "";
					this.label22.Text = "副机第一行已发送！";
					this.label69.Text = "";
				}
				else
				{
					this.label69.Text = "";
					this.label21.Text = "";
					this.label23.Text = "";
					this.label22.Text = "副机第一行发送失败！！";
				}
			}
		}
		/// <summary>
		/// Row-two counterpart reading comboBox6, using row character '1' and reporting in label21.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			this.chushihuafuji1();
			short num = 0;
			checked
			{
				string text = this.comboBox6.Text;
				text = text.Replace("静态文本", "");
				text += ":50609";
				char[] p = text.ToCharArray();
				num = Ledsdk.LED_SendText('1', 0, 3, 100, p);
				if (num == 0)
				{
					this.label69.Text = "";
					this.label22.Text = "";
					this.label23.Text = "";
					this.label21.Text = "副机第二行已发送！";
				}
				else
				{
					this.label69.Text = "";
					this.label22.Text = "";
					this.label23.Text = "";
					this.label21.Text = "副机第二行发送失败！！";
				}
			}
		}
		/// <summary>
		/// Row-three counterpart reading comboBox4, using row character '2' and reporting in
		/// label23.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			this.chushihuafuji1();
			short num = 0;
			checked
			{
				string text = this.comboBox4.Text;
				text = text.Replace("静态文本", "");
				text += ":50609";
				char[] p = text.ToCharArray();
				num = Ledsdk.LED_SendText('2', 0, 3, 100, p);
				if (num == 0)
				{
					this.label69.Text = "";
					this.label21.Text = "";
					this.label22.Text = "";
					this.label23.Text = "副机第三行已发送！";
				}
				else
				{
					this.label69.Text = "";
					this.label21.Text = "";
					this.label22.Text = "";
					this.label23.Text = "副机第三行发送失败！！";
				}
			}
		}
		/// <summary>
		/// Connects through chushihuafuji1, then sends a fixed sample string to LED_SendSound. The
		/// sound result is not shown.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.chushihuafuji1();
			string text = "副机:12345";
			char[] chr = text.ToCharArray();
			Ledsdk.LED_SendSound(chr);
		}
		/// <summary>
		/// Row enabling for the panel driven by chushihua2. Row one is
		/// label54/comboBox14/button13/label65, row two is label53/comboBox15/button12/label66, row
		/// three is label52/comboBox16/button11/label67, and row four is
		/// label35/comboBox13/button10/label68.
		/// </summary>
		private void comboBox11_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox11.Text == "一行LED屏")
			{
				this.label54.Enabled = true;
				this.comboBox14.Enabled = true;
				this.button13.Enabled = true;
				this.label65.Enabled = true;
				this.label66.Enabled = false;
				this.label53.Enabled = false;
				this.comboBox15.Enabled = false;
				this.button12.Enabled = false;
				this.label67.Enabled = false;
				this.label52.Enabled = false;
				this.comboBox16.Enabled = false;
				this.button11.Enabled = false;
				this.label68.Enabled = false;
				this.label35.Enabled = false;
				this.comboBox13.Enabled = false;
				this.button10.Enabled = false;
				return;
			}
			if (this.comboBox11.Text == "两行LED屏")
			{
				this.label65.Enabled = true;
				this.label54.Enabled = true;
				this.comboBox14.Enabled = true;
				this.button13.Enabled = true;
				this.label66.Enabled = true;
				this.label53.Enabled = true;
				this.comboBox15.Enabled = true;
				this.button12.Enabled = true;
				this.label67.Enabled = false;
				this.label52.Enabled = false;
				this.comboBox16.Enabled = false;
				this.button11.Enabled = false;
				this.label68.Enabled = false;
				this.label35.Enabled = false;
				this.comboBox13.Enabled = false;
				this.button10.Enabled = false;
				return;
			}
			if (this.comboBox11.Text == "三行LED屏")
			{
				this.label54.Enabled = true;
				this.comboBox14.Enabled = true;
				this.button13.Enabled = true;
				this.label65.Enabled = true;
				this.label53.Enabled = true;
				this.comboBox15.Enabled = true;
				this.button12.Enabled = true;
				this.label66.Enabled = true;
				this.label52.Enabled = true;
				this.comboBox16.Enabled = true;
				this.button11.Enabled = true;
				this.label67.Enabled = true;
				this.label35.Enabled = false;
				this.comboBox13.Enabled = false;
				this.button10.Enabled = false;
				this.label68.Enabled = false;
				return;
			}
			if (this.comboBox11.Text == "四行LED屏")
			{
				this.label54.Enabled = true;
				this.comboBox14.Enabled = true;
				this.button13.Enabled = true;
				this.label65.Enabled = true;
				this.label66.Enabled = true;
				this.label53.Enabled = true;
				this.comboBox15.Enabled = true;
				this.button12.Enabled = true;
				this.label67.Enabled = true;
				this.label52.Enabled = true;
				this.comboBox16.Enabled = true;
				this.button11.Enabled = true;
				this.label68.Enabled = true;
				this.label35.Enabled = true;
				this.comboBox13.Enabled = true;
				this.button10.Enabled = true;
			}
		}
		/// <summary>
		/// Setting Handled drops every typed character except backspace and digits. char.IsDigit
		/// accepts any Unicode decimal digit, not only ASCII 0 to 9.
		/// </summary>
		private void textBox9_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Also lets '.' through, with no limit on how many dots or where they go, so "1..2" can be
		/// typed.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Same digits, dot and backspace filter as textBox1.
		/// </summary>
		private void textBox6_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Digits and backspace only, like textBox9.
		/// </summary>
		private void textBox19_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Digits, dot and backspace. This box feeds the address half of chushihuafuji1's connect
		/// string.
		/// </summary>
		private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Digits, dot and backspace. This box feeds the address half of chushihuafuji2's connect
		/// string.
		/// </summary>
		private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Digits and backspace only. This box supplies the port half for chushihuafuji1.
		/// </summary>
		private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Row-one send for the chushihua2 panel. The flag starts at 0 here, so a JudgeChinese
		/// exception sends with 0, whereas button5 and button6 would send with 1. The outer catch
		/// swallows any other exception, including one from chushihua2 or the send, and leaves the
		/// labels untouched.
		/// </summary>
		private void button13_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua2();
					short num = 0;
					byte b = 0;
					string text = this.comboBox14.Text;
					text = text.Replace("静态文本", "");
					try
					{
						int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
						if (num2 == text.Length)
						{
							text += ".";
						}
						if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
					}
					catch (Exception)
					{
					}
					char[] p = text.ToCharArray();
					// Row character '0' pairs with the first-row status written to label65 below.
					num = Ledsdk.LED_SendText('0', b, 4, 3, p);
					if (num == 0)
					{
						this.label65.Text = "主机第一行发送成功!";
						this.label66.Text = "";
						this.label67.Text = "";
						this.label68.Text = "";
					}
					else
					{
						this.label65.Text = "主机第一行发送失败!";
						this.label66.Text = "";
						this.label67.Text = "";
						this.label68.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row two of the chushihua2 panel: comboBox15, row character '1', status in label66, flag
		/// default 0.
		/// </summary>
		private void button12_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua2();
					short num = 0;
					byte b = 0;
					string text = this.comboBox15.Text;
					text = text.Replace("静态文本", "");
					try
					{
						int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
						if (num2 == text.Length)
						{
							text += ".";
						}
						if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
					}
					catch (Exception)
					{
					}
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('1', b, 4, 3, p);
					if (num == 0)
					{
						this.label66.Text = "主机第二行发送成功!";
						this.label65.Text = "";
						this.label67.Text = "";
						this.label68.Text = "";
					}
					else
					{
						this.label66.Text = "主机第二行发送失败!";
						this.label65.Text = "";
						this.label67.Text = "";
						this.label68.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row three of the chushihua2 panel: comboBox16, row character '2', status in label67,
		/// flag default 0.
		/// </summary>
		private void button11_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua2();
					short num = 0;
					byte b = 0;
					string text = this.comboBox16.Text;
					text = text.Replace("静态文本", "");
					try
					{
						int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
						if (num2 == text.Length)
						{
							text += ".";
						}
						if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
					}
					catch (Exception)
					{
					}
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('2', b, 4, 3, p);
					if (num == 0)
					{
						this.label67.Text = "主机第三行发送成功!";
						this.label65.Text = "";
						this.label66.Text = "";
						this.label68.Text = "";
					}
					else
					{
						this.label67.Text = "主机第三行发送失败!";
						this.label65.Text = "";
						this.label66.Text = "";
						this.label68.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row four of the chushihua panel. The flag starts at 1 as in button5, and num2 and num3
		/// hold the same 4 and 3 the other host sends pass as literals.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua();
					short num = 0;
					string text = this.comboBox12.Text;
					text = text.Replace("静态文本", "");
					byte b = 1;
					short num2 = 4;
					short num3 = 3;
					try
					{
						int num4 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
						if (num4 == text.Length)
						{
							text += ".";
						}
						if ((num4 <= 7 && text.Length <= 13) && ((num4 < 4 || text.Length <= 10) && ((num4 != 6 || text.Length <= 8) && (num4 != 3 || text.Length <= 12))))
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
					}
					catch (Exception)
					{
					}
					char[] p = text.ToCharArray();
					// Row character '3' pairs with the fourth-row status in label20. Success also
					// blanks label15, label4 and label3.
					num = Ledsdk.LED_SendText('3', b, num2, num3, p);
					if (num == 0)
					{
						this.label4.Text = "";
						this.label15.Text = "";
						this.label3.Text = "";
						this.label20.Text = "主机第四行已经发送!";
					}
					else
					{
						this.label4.Text = "";
						this.label15.Text = "";
						this.label3.Text = "";
						this.label20.Text = "主机第四行发送失败!";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row four of the chushihua2 panel: comboBox13, row character '3', status in label68, flag
		/// default 0.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua2();
					short num = 0;
					byte b = 0;
					string text = this.comboBox13.Text;
					text = text.Replace("静态文本", "");
					try
					{
						int num2 = global::JALBELIO.Form1denglu.main.JudgeChinese(text);
						if (num2 == text.Length)
						{
							text += ".";
						}
						if ((num2 <= 7 && text.Length <= 13) && ((num2 < 4 || text.Length <= 10) && ((num2 != 6 || text.Length <= 8) && (num2 != 3 || text.Length <= 12))))
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
					}
					catch (Exception)
					{
					}
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('3', b, 4, 3, p);
					if (num == 0)
					{
						this.label65.Text = "";
						this.label66.Text = "";
						this.label67.Text = "";
						this.label68.Text = "主机第四行发送成功!";
					}
					else
					{
						this.label65.Text = "";
						this.label66.Text = "";
						this.label67.Text = "";
						this.label68.Text = "主机第四行发送失败!";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Fixed sound sample after chushihua2. Any exception is swallowed and nothing is reported.
		/// </summary>
		private void button14_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihua2();
					string text = "重量:12.75吨";
					char[] chr = text.ToCharArray();
					Ledsdk.LED_SendSound(chr);
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row four of the chushihuafuji1 panel: comboBox17 with the suffix, row character '3',
		/// flag 0, arguments 3 and 100, status in label69.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihuafuji1();
					short num = 0;
					string text = this.comboBox17.Text;
					text = text.Replace("静态文本", "");
					text += ":50609";
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('3', 0, 3, 100, p);
					if (num == 0)
					{
						this.label69.Text = "副机第四行发送成功!";
						this.label22.Text = "";
						this.label21.Text = "";
						this.label23.Text = "";
					}
					else
					{
						this.label69.Text = "副机第四行发送失败!";
						this.label22.Text = "";
						this.label21.Text = "";
						this.label23.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Digits and backspace only. This box supplies the port half for chushihuafuji2.
		/// </summary>
		private void textBox22_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Row enabling for the chushihuafuji2 panel. Row one is
		/// label59/comboBox21/button19/label70, row two is label58/comboBox20/button18/label71, row
		/// three is label57/comboBox19/button17/label72, and row four is
		/// label56/comboBox18/button16/label73.
		/// </summary>
		private void comboBox22_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox22.Text == "一行LED屏")
			{
				this.label59.Enabled = true;
				this.comboBox21.Enabled = true;
				this.button19.Enabled = true;
				this.label70.Enabled = true;
				this.label58.Enabled = false;
				this.comboBox20.Enabled = false;
				this.button18.Enabled = false;
				this.label71.Enabled = false;
				this.label57.Enabled = false;
				this.comboBox19.Enabled = false;
				this.button17.Enabled = false;
				this.label72.Enabled = false;
				this.label73.Enabled = false;
				this.label56.Enabled = false;
				this.comboBox18.Enabled = false;
				this.button16.Enabled = false;
				return;
			}
			if (this.comboBox22.Text == "两行LED屏")
			{
				this.label59.Enabled = true;
				this.comboBox21.Enabled = true;
				this.button19.Enabled = true;
				this.label70.Enabled = true;
				this.label71.Enabled = true;
				this.label58.Enabled = true;
				this.comboBox20.Enabled = true;
				this.button18.Enabled = true;
				this.label72.Enabled = false;
				this.label57.Enabled = false;
				this.comboBox19.Enabled = false;
				this.button17.Enabled = false;
				this.label73.Enabled = false;
				this.label56.Enabled = false;
				this.comboBox18.Enabled = false;
				this.button16.Enabled = false;
				return;
			}
			if (this.comboBox22.Text == "三行LED屏")
			{
				this.label59.Enabled = true;
				this.comboBox21.Enabled = true;
				this.button19.Enabled = true;
				this.label70.Enabled = true;
				this.label71.Enabled = true;
				this.label58.Enabled = true;
				this.comboBox20.Enabled = true;
				this.button18.Enabled = true;
				this.label57.Enabled = true;
				this.comboBox19.Enabled = true;
				this.button17.Enabled = true;
				this.label72.Enabled = true;
				this.label73.Enabled = false;
				this.label56.Enabled = false;
				this.comboBox18.Enabled = false;
				this.button16.Enabled = false;
				return;
			}
			if (this.comboBox22.Text == "四行LED屏")
			{
				this.label59.Enabled = true;
				this.comboBox21.Enabled = true;
				this.button19.Enabled = true;
				this.label70.Enabled = true;
				this.label71.Enabled = true;
				this.label58.Enabled = true;
				this.comboBox20.Enabled = true;
				this.button18.Enabled = true;
				this.label57.Enabled = true;
				this.label72.Enabled = true;
				this.comboBox19.Enabled = true;
				this.button17.Enabled = true;
				this.label73.Enabled = true;
				this.label56.Enabled = true;
				this.comboBox18.Enabled = true;
				this.button16.Enabled = true;
			}
		}
		/// <summary>
		/// Connects through chushihuafuji2, whose result is not checked, then sends comboBox21 with
		/// the suffix as row '0', reporting in label70. Exceptions are swallowed.
		/// </summary>
		private void button19_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihuafuji2();
					short num = 0;
					string text = this.comboBox21.Text;
					text = text.Replace("静态文本", "");
					text += ":50609";
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('0', 0, 3, 100, p);
					if (num == 0)
					{
						this.label71.Text = "";
						this.label72.Text = "";
						this.label73.Text = "";
						this.label70.Text = "副机第一行发送成功!";
					}
					else
					{
						this.label71.Text = "";
						this.label72.Text = "";
						this.label73.Text = "";
						this.label70.Text = "副机第一行发送失败!";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row two of the chushihuafuji2 panel: comboBox20, row character '1', status in label71.
		/// </summary>
		private void button18_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihuafuji2();
					short num = 0;
					string text = this.comboBox20.Text;
					text = text.Replace("静态文本", "");
					text += ":50609";
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('1', 0, 3, 100, p);
					if (num == 0)
					{
						this.label73.Text = "";
						this.label70.Text = "";
						this.label72.Text = "";
						this.label71.Text = "副机第二行已发送！";
					}
					else
					{
						this.label73.Text = "";
						this.label70.Text = "";
						this.label72.Text = "";
						this.label71.Text = "副机第二行发送失败！！";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row three of the chushihuafuji2 panel: comboBox19, row character '2', status in label72.
		/// </summary>
		private void button17_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihuafuji2();
					short num = 0;
					string text = this.comboBox19.Text;
					text = text.Replace("静态文本", "");
					text += ":50609";
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('2', 0, 3, 100, p);
					if (num == 0)
					{
						this.label72.Text = "副机第三行发送成功!";
						this.label70.Text = "";
						this.label71.Text = "";
						this.label73.Text = "";
					}
					else
					{
						this.label72.Text = "副机第三行发送失败!";
						this.label70.Text = "";
						this.label71.Text = "";
						this.label73.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Row four of the chushihuafuji2 panel: comboBox18, row character '3', status in label73.
		/// </summary>
		private void button16_Click(object sender, EventArgs e)
		{
			checked
			{
				try
				{
					this.chushihuafuji2();
					short num = 0;
					string text = this.comboBox18.Text;
					text = text.Replace("静态文本", "");
					text += ":50609";
					char[] p = text.ToCharArray();
					num = Ledsdk.LED_SendText('3', 0, 3, 100, p);
					if (num == 0)
					{
						this.label73.Text = "副机第四行发送成功!";
						this.label70.Text = "";
						this.label71.Text = "";
						this.label72.Text = "";
					}
					else
					{
						this.label73.Text = "副机第四行发送失败!";
						this.label70.Text = "";
						this.label71.Text = "";
						this.label72.Text = "";
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Connects through chushihuafuji2 and sends the fixed sound sample. The return value is
		/// ignored.
		/// </summary>
		private void button20_Click(object sender, EventArgs e)
		{
			this.chushihuafuji2();
			string text = "副机:12345";
			char[] chr = text.ToCharArray();
			Ledsdk.LED_SendSound(chr);
		}
		/// <summary>
		/// Row-four description for the chushihua panel, tested against textBox10 then textBox11
		/// and written to label20.
		/// </summary>
		private void comboBox12_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox12.Text == "静态文本")
			{
				this.label20.Text = "第四行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox12.Text == this.textBox10.Text)
				{
					this.label20.Text = "第四行:显示厂区内所有" + this.textBox10.Text + "数量！";
				}
				else
				{
					if (this.comboBox12.Text == this.textBox11.Text)
					{
						this.label20.Text = "第四行:显示厂区内所有" + this.textBox11.Text + "数量！";
					}
					else
					{
						this.label20.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// The chushihua2 panel compares against textBox18 first, then textBox17, instead of
		/// textBox10 and textBox11. The result goes to label65.
		/// </summary>
		private void comboBox14_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox14.Text == "静态文本")
			{
				this.label65.Text = "第一行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox14.Text == this.textBox18.Text)
				{
					this.label65.Text = "第一行:显示厂区内所有" + this.textBox18.Text + "数量！";
				}
				else
				{
					if (this.comboBox14.Text == this.textBox17.Text)
					{
						this.label65.Text = "第一行:显示厂区内所有" + this.textBox17.Text + "数量！";
					}
					else
					{
						this.label65.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Row two of that panel, written to label66, with textBox18 winning if both boxes match.
		/// </summary>
		private void comboBox15_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox15.Text == "静态文本")
			{
				this.label66.Text = "第二行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox15.Text == this.textBox18.Text)
				{
					this.label66.Text = "第二行:显示厂区内所有" + this.textBox18.Text + "数量！";
				}
				else
				{
					if (this.comboBox15.Text == this.textBox17.Text)
					{
						this.label66.Text = "第二行:显示厂区内所有" + this.textBox17.Text + "数量！";
					}
					else
					{
						this.label66.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Row three of that panel, written to label67.
		/// </summary>
		private void comboBox16_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox16.Text == "静态文本")
			{
				this.label67.Text = "第三行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox16.Text == this.textBox18.Text)
				{
					this.label67.Text = "第三行:显示厂区内所有" + this.textBox18.Text + "数量！";
				}
				else
				{
					if (this.comboBox16.Text == this.textBox17.Text)
					{
						this.label67.Text = "第三行:显示厂区内所有" + this.textBox17.Text + "数量！";
					}
					else
					{
						this.label67.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Row four of that panel, written to label68.
		/// </summary>
		private void comboBox13_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox13.Text == "静态文本")
			{
				this.label68.Text = "第四行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox13.Text == this.textBox18.Text)
				{
					this.label68.Text = "第四行:显示厂区内所有" + this.textBox18.Text + "数量！";
				}
				else
				{
					if (this.comboBox13.Text == this.textBox17.Text)
					{
						this.label68.Text = "第四行:显示厂区内所有" + this.textBox17.Text + "数量！";
					}
					else
					{
						this.label68.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// The chushihuafuji1 panel compares against textBox13 first, then textBox12. The result
		/// goes to label22, which button9 also overwrites with send status.
		/// </summary>
		private void comboBox10_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox10.Text == "静态文本")
			{
				this.label22.Text = "第一行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox10.Text == this.textBox13.Text)
				{
					this.label22.Text = "第一行:显示厂区内所有" + this.textBox13.Text + "数量！";
				}
				else
				{
					if (this.comboBox10.Text == this.textBox12.Text)
					{
						this.label22.Text = "第一行:显示厂区内所有" + this.textBox12.Text + "数量！";
					}
					else
					{
						this.label22.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Row two of that panel, written to label21, which chushihuafuji1 and button8 also
		/// overwrite.
		/// </summary>
		private void comboBox6_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox6.Text == "静态文本")
			{
				this.label21.Text = "第二行:静态文本不通过地磅软件动态显示！";
			}
			else
			{
				if (this.comboBox6.Text == this.textBox13.Text)
				{
					this.label21.Text = "第二行:显示厂区内所有" + this.textBox13.Text + "数量！";
				}
				else
				{
					if (this.comboBox6.Text == this.textBox12.Text)
					{
						this.label21.Text = "第二行:显示厂区内所有" + this.textBox12.Text + "数量！";
					}
					else
					{
						this.label21.Text = "";
					}
				}
			}
		}
	}
}
