/*
 * Reveals hidden controls through repeated function-key presses. One counter, xxxx, is shared by
 * F10, F11 and F12: each press adds one until the counter exceeds 20, and the next press resets it
 * and shows that key's controls. F10 and F11 act only when the main login's name matches the
 * literal, while F12 works for anyone.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.ComponentModel;


namespace JALBELIO
{
	public partial class Duoji :ImeForm
	{

		private void Duoji_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(Form1denglu.main.name=="管理员")
			{
				if(e.KeyValue==121)//F10
				{
					// Because the counter is shared, presses of different keys add up: from zero,
					// the 22nd counted press triggers whichever key it is.
					if(xxxx>20)
					{
						xxxx=0;
						label23.Visible=true;
						label24.Visible=true;
						label25.Visible=true;
						textBox23.Visible=true;
						textBox24.Visible=true;
						textBox25.Visible=true;
						textBox23.ReadOnly=false;
						textBox24.ReadOnly=false;
						textBox25.ReadOnly=false;
						button19.Visible=true;
					}
					else
					{
						xxxx++;
					}
					return;
				}

				// For other users F10 and F11 fall through to the F12 test, fail it and do
				// nothing.
				if(e.KeyValue==122)//F11
				{
					if(xxxx>20)
					{
						xxxx=0;
                        label30.Visible = false;
                        groupBox2.Visible = true;
						textBox18.Visible=true;
						textBox19.Visible=true;
						label14.Visible=true;
						label15.Visible=true;
					}
					else
					{
						xxxx++;
					}
					return;
				}
			}

			if(e.KeyValue==123)//F12
			{
				if(xxxx>20)
				{
					xxxx=0;
					button16.Visible=true;
					button14.Visible=true;
					button15.Visible=true;
				}
				else
				{
					xxxx++;
				}
				return;
			}
		}

		private void toolStripMenuItem_0_Click(object sender, System.EventArgs e)
		{
            // Closing this form ends the key handling above.
            Close();
		}
	}
}
