namespace JALBELIO
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class Duoji : ImeForm
    {
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox22;

        private void button13_Click(object sender, EventArgs e)
        {
            Form1denglu.main.yinengshangwang();
            Form1denglu.main.pintong();
            try
            {
                // When qiyongyuancheng is "1", the fields are refilled from the stored settings.
                // Otherwise neibutiqiance runs only when shifoukeshangwang returns an empty
                // string.
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    this.textBox22.Text = Form2main.ftpServerIP;
                    this.textBox20.Text = Form2main.ftpUser;
                    this.textBox21.Text = Form2main.ftpPassword;
                    this.textBox24.Text = Form1denglu.main.zongtiaoshu.ToString();
                    this.textBox25.Text = Form1denglu.main.tupianweishi;
                    this.textBox23.Text = Form1denglu.main.shujukudaoqi;
                }
                else if (Form1denglu.main.shifoukeshangwang().Length == 0)
                {
                    this.neibutiqiance();
                }
            }
            catch
            {
            }
            // A non-empty result from shifoukeshangwang is treated as no internet access, and the
            // test stops here.
            if (Form1denglu.main.shifoukeshangwang().Length > 0)
            {
                MessageBox.Show("你的电脑连接互联网失败！无法上网！测试失败！", "请先确保您的电脑可以上网！");
            }
            else if ((this.textBox12.Text.Trim().Length <= 0) || (this.textBox12.Text.Trim() == "未开通"))
            {
                MessageBox.Show("服务器数据库名:未开通！不能远程联网！！！！");
            }
            else if ((this.textBox13.Text.Trim().Length <= 0) || (this.textBox13.Text.Trim() == "未开通"))
            {
                MessageBox.Show("服务器数据地址:未开通！不能远程联网！！！！");
            }
            else if (this.textBox16.Text.Trim().Length <= 0)
            {
                MessageBox.Show("密码没有输入！！！");
            }
            else
            {
                string connectionString = "";
                // Custom credentials are used only when checkBox3 is ticked and the address is not
                // the hosted one; otherwise the database name doubles as the user name and a fixed
                // password is used.
                if (this.checkBox3.Checked && !this.textBox13.Text.Trim().Contains("dbhost.example"))
                {
                    connectionString = "server=" + this.textBox13.Text.Trim() + ";uid=" + this.textBox17.Text.Trim() + ";pwd=" + this.textBox16.Text.Trim() + ";database=" + this.textBox12.Text.Trim() + "";
                }
                else
                {
                    connectionString = "server=" + this.textBox13.Text.Trim() + ";uid=" + this.textBox12.Text.Trim() + ";pwd='DB_PASSWORD_PLACEHOLDER';database=" + this.textBox12.Text.Trim() + "";
                }
                int num = 0;
                try
                {
                    string cmdText = "select distinct diqu from gongsiliebiao  ";
                    SqlConnection connection = new SqlConnection(connectionString);
                    SqlCommand command = new SqlCommand(cmdText, connection);
                    connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        if (reader.GetString(0) != "未设置")
                        {
                            this.diquzu[num] = reader.GetString(0);
                        }
                        // num counts every row, including "未设置" rows. The slot for such a row is
                        // left unassigned, which is why the per-region query maps a null entry to
                        // "".
                        num++;
                    }
                    reader.Close();
                    connection.Close();
                    this.treeView1.Nodes.Clear();
                    Form1denglu.main.yinengshangwang();
                    try
                    {
                        for (int i = 0; i < num; i++)
                        {
                            TreeNode node = new TreeNode(this.diquzu[i]);
                            this.treeView1.Nodes.Add(node);
                            string str3 = "select gongsi from gongsiliebiao where diqu = @diqu order by quhao asc";
                            SqlConnection connection2 = new SqlConnection(connectionString);
                            // Each region has its own connection. If one region fails, only that
                            // region's node is left without children.
                            try
                            {
                                SqlCommand command2 = new SqlCommand(str3, connection2);
                                command2.Parameters.AddWithValue("@diqu", this.diquzu[i] ?? "");
                                connection2.Open();
                                string text = "";
                                SqlDataReader reader2 = command2.ExecuteReader();
                                while (reader2.Read())
                                {
                                    text = reader2.GetString(0);
                                    node.Nodes.Add(new TreeNode(text));
                                }
                                reader2.Close();
                                connection2.Close();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                connection2.Close();
                            }
                        }
                        // Selects the first company of the first region. If the tree is empty this
                        // throws, the inner catch swallows it, and the success message still
                        // appears.
                        this.treeView1.SelectedNode = this.treeView1.Nodes[0].Nodes[0];
                    }
                    catch
                    {
                    }
                    this.treeView1.Visible = true;
                    MessageBox.Show("数据连接可用！", "测试成功！请点左上角保存！");
                }
                catch (Exception)
                {
                    MessageBox.Show("点【确定】后执行【数据库初始化】！请耐心稍等片刻!");
                    this.chuangjianshujuku(connectionString);
                }
            }
        }

        private void label86_Click(object sender, EventArgs e)
        {
            Tushi tushi = new Tushi("远程联网");
            tushi.ShowDialog();
        }

        /// <summary>
        /// Checking the box shows the custom-server fields. Unchecking hides nothing; it only
        /// resets the user and password when the address is the hosted one.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox3.Checked)
            {
                this.label10.Visible = true;
                this.label6.Visible = true;
                this.textBox13.Visible = true;
                this.textBox16.Visible = true;
                this.label13.Visible = true;
                this.textBox17.Visible = true;
            }
            else if (this.textBox13.Text.Trim().Contains("dbhost.example"))
            {
                this.textBox17.Text = this.textBox12.Text;
                this.textBox16.Text = "DB_PASSWORD_PLACEHOLDER";
            }
        }

        /// <summary>
        /// Keeps the user name equal to the database name for the hosted address, or while the user
        /// field still reads "未开通".
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox13.Text.Contains("dbhost.example"))
            {
                this.textBox17.Text = this.textBox12.Text;
            }
            else if (this.textBox17.Text == "未开通")
            {
                this.textBox17.Text = this.textBox12.Text;
            }
        }

        private void textBox37_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBox37, "输入公司简称如：示例公司一厂");
        }

        private void textBox36_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBox36, "输入分组名称可地区如:山东，也可按业务类_型分组");
        }

        private void textBox38_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBox38, "此字段为保留备用字段，可任意输入如：001 不起决定作用!");
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Same field checks as the test button, but setup starts directly without testing the
            // link. For the hosted case the server is fixed rather than taken from textBox13.
            if (((this.textBox12.Text.Trim().Length > 0) && (this.textBox12.Text.Trim() != "未开通")) && (((this.textBox13.Text.Trim().Length > 0) && (this.textBox13.Text.Trim() != "未开通")) && (this.textBox16.Text.Trim().Length > 0)))
            {
                string connectionString = "";
                if (this.checkBox3.Checked && !this.textBox13.Text.Trim().Contains("dbhost.example"))
                {
                    connectionString = "server=" + this.textBox13.Text.Trim() + ";uid=" + this.textBox17.Text.Trim() + ";pwd=" + this.textBox16.Text.Trim() + ";database=" + this.textBox12.Text.Trim() + "";
                }
                else
                {
                    connectionString = "server='sql.dbhost.example';uid=" + this.textBox12.Text.Trim() + ";pwd='DB_PASSWORD_PLACEHOLDER';database=" + this.textBox12.Text.Trim() + "";
                }
                this.chuangjianshujuku(connectionString);
            }
        }
    }
}
