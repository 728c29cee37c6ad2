/*
 * A settings form that loads values from the shared Form1denglu.main object and Form2main's static
 * FTP fields into its controls. On load it shows or hides the remote-connection fields and locks
 * them for a restricted licence. When remote mode is on and the network check passes, it fills
 * treeView1 with regions and their companies from the remote SQL Server. chuangjianchufaqi
 * installs three update triggers on the remote database and then starts a configuration update.
 * neibutiqiance builds a connection string from the text boxes and reads the FTP and count
 * settings from the company row whose liushuihao is '000', falling back to fixed defaults on
 * failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
       
        System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
        string xitongbianma = "000";

        /// <summary>
        /// Holds up to 180 distinct region names read in Duoji_Load; the local counter shu says how
        /// many slots are valid, and the tree loop reads only those slots.
        /// </summary>
        public string[] diquzu = new string[180];
        public Duoji()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in a fixed order: copy shared settings into controls, apply licence restrictions,
        /// read the local serial number, copy FTP settings, then build the region and company tree
        /// only when checkBox1 ended up checked.
        /// </summary>
        private void Duoji_Load(object sender, EventArgs e)
        {
            // A missing or unreadable icon file is ignored and the form keeps its default icon.
            try
            {
                 this.Icon = new Icon( System.Windows.Forms.Application.StartupPath + @"\ico\apple.ico");
            }
            catch { }

                // Chooses one of three check boxes: "11" selects checkBox5, "22" selects
                // checkBox6, and any other value, including null, selects checkBox2.
                if (Form1denglu.main.liushuiysxiao == "11")
                {
                    this.checkBox5.Checked = true;
                }
                else if (Form1denglu.main.liushuiysxiao == "22")
                {
                    this.checkBox6.Checked = true;
                }
                else
                {
                    this.checkBox2.Checked = true;
                }

                if (Form1denglu.main.koujianei == "11")
                {
                    this.checkBox4.Checked = true;
                }
                else
                {
                    this.checkBox4.Checked = false;
                }
                textBox12.Text = Form1denglu.main.fuwuqi;
                textBox37.Text = Form1denglu.main.gongsi;
                textBox38.Text = Form1denglu.main.quhao;
                textBox36.Text = Form1denglu.main.diqu;
                textBox13.Text = Form1denglu.main.fuwiqiip;
                textBox16.Text = Form1denglu.main.fuwumima;

                // Remote mode is on only for the exact string "1". Besides showing the fields, it
                // sets yuanshiyuancheng on the shared object, so opening this form changes global
                // state.
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    checkBox1.Checked = true;
                    Form1denglu.main.yuanshiyuancheng = true;  
                    label23.Visible = true;
                    textBox23.Visible = true;
                    label24.Visible = true;
                    textBox24.Visible = true;

                    // The textBox25 row appears only when remote mode and koujianei "11" are both
                    // set; hiding happens only in the non-remote branch.
                    if (Form1denglu.main.koujianei == "11")
                    {
                        label25.Visible = true;
                        textBox25.Visible = true;
                    }
                            
                    // Fills these fields only if the networked check has already succeeded; the
                    // same check at the later block runs again after pintong, so the fields still
                    // get values if the flag becomes true in between.
                    if (Form1denglu.main.lianwangliushuiceguo)
                    {
                        textBox24.Text = Form1denglu.main.zongtiaoshu.ToString();
                        textBox25.Text = Form1denglu.main.tupianweishi;
                        textBox23.Text = Form1denglu.main.shujukudaoqi;
                    }
                }
                else
                {
                    checkBox1.Checked = false;
                    label23.Visible = false;
                    textBox23.Visible = false;
                    label24.Visible = false;
                    textBox24.Visible = false;
                    label25.Visible = false;
                    textBox25.Visible = false;
                }
                if (Form1denglu.main.shangchuanmoshi == "0")
                {
                    radioButton1.Checked = true;
                }
                else
                {
                    radioButton3.Checked = true;
                }
                // A crm build without the "√" mark and without shouquan forces remote mode off and
                // disables the server and company fields. This overrides the checkBox1 value set
                // above, so the tree block further down is skipped.
                if (Form1denglu.main.crm)
                {
                    if (Form1denglu.main.bianbhao != "√" && Form1denglu.main.shouquan == false)
                    {
                        checkBox1.Checked = false;
                        checkBox1.Enabled = false;
                        textBox12.Enabled = false;
                        textBox13.Enabled = false;

                        textBox37.Enabled = false;
                        textBox38.Enabled = false;
                        textBox36.Enabled = false;

                        textBox12.Enabled = false;
                        this.label12.Text = "抱歉！您的加密狗是普通版本的 而此功能需要【定制版加密狗】才可使用！";
                    }
                    else
                        if (Form1denglu.main.shouquan == true)
                        {
                            this.label12.Text = "已特殊授权！可以使用此功能！";
                        }
                }

            // When bangdanlujing holds an image path, textBox17 copies the database name from
            // textBox12. neibutiqiance later sends textBox17 as the SQL login uid.
            if (Form1denglu.main.bangdanlujing.Contains(".png"))
            {
                textBox17.Text = textBox12.Text;
            }
            else
            {
                textBox17.Text = Form1denglu.main.bangdanlujing;
            }
            string strSQL4;
            strSQL4 = "select liushuihao from gongsiliebiao ";
            // Any failure of the local scalar query leaves textBox19 with its previous text.
            try
            {
                textBox19.Text = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, strSQL4).ToString();
            }
            catch
            {
            }

            // pintong is called only while the networked check has not succeeded.
            if (!Form1denglu.main.lianwangliushuiceguo)
            {
                Form1denglu.main.pintong();
            }
                textBox22.Text = Form2main.ftpServerIP;
                textBox20.Text = Form2main.ftpUser;
                textBox26.Text = Form2main.ftpwwwcom;
                textBox21.Text = Form2main.ftpPassword;

            // A specific fixed ftpwwwcom value hides the FTP group and shows label30 in its place.
            if (textBox26.Text == "www.vendor.example")
            {
                groupBox2.Visible = false;
                label30.Visible = true;
            }


                if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.lianwangliushuiceguo == true)
                {
                    this.textBox24.Text = Form1denglu.main.zongtiaoshu.ToString();
                    this.textBox25.Text = Form1denglu.main.tupianweishi;
                    this.textBox23.Text = Form1denglu.main.shujukudaoqi;
                }


                // checkBox3 reflects whether the server address is a direct host. neibutiqiance
                // uses the direct connection string only when it is checked and the host lacks
                // hosting.example.
                if (this.textBox13.Text.Trim().Contains("hosting.example"))
                {
                    this.checkBox3.Checked = false;
                }
                else
                {
                    this.checkBox3.Checked = true;
                }


                if (this.checkBox1.Checked)
                {
                    // A non-empty result from shifoukeshangwang, together with a hosted server
                    // address, shows the error and skips the tree. Every other case calls
                    // yinengshangwang and loads regions.
                    if (Form1denglu.main.shifoukeshangwang().Length > 0 && Form1denglu.main.fuwiqiip.Contains("hosting.example"))
                    {
                       MessageBox.Show("服务器连接出错！请检查本地是否能连接上互联网？或者网速太卡？");
                    }
                    else
                    {
                        Form1denglu.main.yinengshangwang();
                        int shu = 0;
                        TreeNode child;
                        string strDec = "1111";

                        string strSQL0;
                        // Lists each region once and skips rows with liushuihao '000'.
                        strSQL0 = @"select distinct diqu from gongsiliebiao where liushuihao <> '000' ";

                        SqlConnection mySqlConnection;
                        mySqlConnection = new SqlConnection(Form1denglu.main.FuwuqiSql);

                        try
                        {
                            try
                            {
                                string mySelectQuery9;
                                mySelectQuery9 = strSQL0;
                                SqlCommand myCommand9;

                                myCommand9 = new SqlCommand(mySelectQuery9, mySqlConnection);
                                mySqlConnection.Open();
                                SqlDataReader myReader9;
                                myReader9 = myCommand9.ExecuteReader();


                                while (myReader9.Read())
                                {
                                    diquzu[shu] = myReader9.GetString(0);

                                    shu++;
                                }

                                myReader9.Close();
                                mySqlConnection.Close();
                            }
                            catch (SqlException)
                            {
                                strDec = "连接出错";
                                return;
                            }
                        }
                        finally
                        {
                            mySqlConnection.Close();
                        }

                        if (strDec != "连接出错")
                        {
                            // Old nodes are cleared only after the region query succeeds, so a
                            // failed reload leaves the earlier tree in place.
                            treeView1.Nodes.Clear();
                            try
                            {
                                // Opens one new connection per region, so 3 regions cost 1 + 3
                                // queries. A failure for one region is swallowed, and that region
                                // node stays with no children.
                                for (int i = 0; i < shu; i++)//diquzu中的地区作为一级节点
                                {
                                    child = new TreeNode(diquzu[i]);
                                    treeView1.Nodes.Add(child);

                                    string strSQL1;
                                    strSQL1 = @"select gongsi from gongsiliebiao where diqu = @diqu order by quhao asc";


                                    SqlConnection mySqlConnection2;
                                    mySqlConnection2 = new SqlConnection(Form1denglu.main.FuwuqiSql);

                                    try
                                    {
                                        try
                                        {
                                            string mySelectQuery10;
                                            mySelectQuery10 = strSQL1;
                                            SqlCommand myCommand10;

                                            myCommand10 = new SqlCommand(mySelectQuery10, mySqlConnection2);
                                            // The region name is passed as a parameter, so names
                                            // with quotes do not break the query.
                                            myCommand10.Parameters.AddWithValue("@diqu", diquzu[i]);
                                            mySqlConnection2.Open();
                                            string kongmanzi = "";
                                            SqlDataReader myReader10;
                                            myReader10 = myCommand10.ExecuteReader();
                                            while (myReader10.Read())
                                            {
                                                kongmanzi = myReader10.GetString(0);


                                                child.Nodes.Add(new TreeNode(kongmanzi));
                                            }

                                            myReader10.Close();
                                            mySqlConnection2.Close();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    finally
                                    {
                                        mySqlConnection2.Close();
                                    }
                                }
                                // Selects the first company of the first region. An empty tree, or
                                // a first region with no companies, throws here; the outer empty
                                // catch leaves nothing selected.
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                            }
                            catch { }
                        }
                    }
                }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs four independent steps, each on its own connection with errors swallowed: a
        /// sysobjects lookup and three CREATE TRIGGER statements. If a trigger already exists, its
        /// CREATE fails silently and the next step still runs. Afterwards it marks gaibian as
        /// "shezhi", shows the progress bar with a maximum of 100, and calls zhixingpeizhigengxin
        /// with "shouchuan".
        /// </summary>
        private void chuangjianchufaqi()
        {
            SqlConnection mySqlConnection3;
            mySqlConnection3 = new SqlConnection(Form1denglu.main.FuwuqiSql);
            try
            {
                try
                {
                    string mySelectQuery3;

                    mySelectQuery3 = "";

                    mySelectQuery3 += "select name from sysobjects where name='TRIGGERNAME1'";

                    SqlCommand myCommand3;
                    myCommand3 = new SqlCommand(mySelectQuery3, mySqlConnection3);
                    mySqlConnection3.Open();
                    SqlDataReader myReader3;
                    // Always call Read before accessing data.
                    myReader3 = myCommand3.ExecuteReader();
                    while (myReader3.Read())
                    {
                        string mingzi = myReader3.GetValue(0).ToString();
                    }
                    mySqlConnection3.Close();
                }
                catch
                {
                }
            }
            finally
            {
                mySqlConnection3.Close();
            }


            SqlConnection mySqlConnection4;
            mySqlConnection4 = new SqlConnection(Form1denglu.main.FuwuqiSql);
            try
            {
                try
                {
                    // CREATE TRIGGER has to be the only statement in its batch, so each trigger is
                    // sent as a separate command.
                    mySqlConnection4.Open();
                
                    string mySelectQuery4;
                    mySelectQuery4 = "";
                    // TRIGGERNAME1 stamps shangchuanshijian with the server time on every
                    // chengzhong row touched by an update, joining the table to INSERTED on ID.
                    mySelectQuery4 += " CREATE TRIGGER TRIGGERNAME1 ON chengzhong ";
                    mySelectQuery4 += " FOR update ";
                    mySelectQuery4 += " AS ";
                    mySelectQuery4 += " update chengzhong ";
                    mySelectQuery4 += " set shangchuanshijian = getdate() ";
                    mySelectQuery4 += " from chengzhong,INSERTED I ";
                    mySelectQuery4 += " where chengzhong.ID = I.ID ";
                
                    SqlCommand myCommand4;
                    myCommand4 = new SqlCommand(mySelectQuery4, mySqlConnection4);
                    myCommand4.ExecuteNonQuery();
                    mySqlConnection4.Close();
                }
                catch
                {
                }
            }
            finally
            {
                mySqlConnection4.Close();
            }



            SqlConnection mySqlConnection5;
            mySqlConnection5 = new SqlConnection(Form1denglu.main.FuwuqiSql);

            try
            {
                try
                {
                    mySqlConnection5.Open();
                    string mySelectQuery5;
                    mySelectQuery5 = "";
                    mySelectQuery5 += " CREATE TRIGGER TRIGGERNAME2 ON chengzhong ";
                    mySelectQuery5 += " FOR update ";
                    mySelectQuery5 += " AS ";
                    // TRIGGERNAME2 fires on every update of chengzhong and deletes the updated rows,
                    // matched to INSERTED by ID, whose wancheng is '0' or '2'.
                    mySelectQuery5 += " DELETE FROM chengzhong from chengzhong,INSERTED I where chengzhong.ID = I.ID and (chengzhong.wancheng ='0' or chengzhong.wancheng ='2') ";

                    SqlCommand myCommand5;
                    myCommand5 = new SqlCommand(mySelectQuery5, mySqlConnection5);
                    myCommand5.ExecuteNonQuery();
                    mySqlConnection5.Close();
                }
                catch
                {
                }
            }
            finally
            {
                mySqlConnection5.Close();
            }

            SqlConnection mySqlConnection6;
            mySqlConnection6 = new SqlConnection(Form1denglu.main.FuwuqiSql);
            try
            {
                try
                {
                    mySqlConnection6.Open();
                    string mySelectQuery6;
                    mySelectQuery6 = "";
                    // TRIGGERNAME3 does the same for yucunkuan, setting gengxinshijian and joining
                    // on the 编号 column instead of ID.
                    mySelectQuery6 += " CREATE TRIGGER TRIGGERNAME3 ON yucunkuan ";
                    mySelectQuery6 += " FOR update ";
                    mySelectQuery6 += " AS ";
                    mySelectQuery6 += " update yucunkuan ";
                    mySelectQuery6 += " set gengxinshijian = getdate() ";
                    mySelectQuery6 += " from yucunkuan,INSERTED I ";
                    mySelectQuery6 += " where yucunkuan.编号 = I.编号 ";
                    SqlCommand myCommand6;
                    myCommand6 = new SqlCommand(mySelectQuery6, mySqlConnection6);
                    myCommand6.ExecuteNonQuery();
                    mySqlConnection6.Close();
                }
                catch
                {
                }
            }
            finally
            {
                mySqlConnection6.Close();
            }
            // The progress bar is set up before zhixingpeizhigengxin runs, so that call can report
            // progress against a maximum of 100.
            Form1denglu.main.gaibian = "shezhi";
            this.progressBar1.Maximum = 100;
            this.progressBar1.Visible = true;
            zhixingpeizhigengxin("shouchuan");

         
        }

        /// <summary>
        /// Reads the remote settings row into the FTP and count boxes. When any required field is
        /// empty or marked 未开通, or textBox16 is empty, it skips the database and writes the
        /// defaults at the end instead.
        /// </summary>
        private void neibutiqiance()
        {
            string neibu;
            if (textBox12.Text.Trim().Length > 0 && textBox12.Text.Trim() != "未开通")//内部的情况
            {
                if (textBox13.Text.Trim().Length > 0 && textBox13.Text.Trim() != "未开通")
                {
                    if (textBox16.Text.Trim().Length > 0)
                    {
                        if (checkBox3.Checked == true && !textBox13.Text.Trim().Contains("hosting.example"))
                        {
                            neibu = "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";
                        }
                        else
                        {
                            // A hosted address, or an unchecked checkBox3, uses the hosted server
                            // with the database name as the uid and a fixed password. textBox16 is
                            // then only needed to be non-empty.
                            neibu = "server='sql.hosting.example';uid=" + textBox12.Text.Trim() + ";pwd='PLACEHOLDER_PASSWORD';database=" + textBox12.Text.Trim() + "";
                        }
                    }
                    else
                    {
                        neibu = "";
                    }
                }
                else
                {
                    neibu = "";
                }
            }
            else
            {
                neibu = "";
            }
            if (neibu.Length > 0)
            {
                SqlConnection mySqlConnection3;
                mySqlConnection3 = new SqlConnection(neibu);
                try
                {
                    try
                    {
                        string mySelectQuery3;

                        mySelectQuery3 = "";
                        // Reads the settings row with liushuihao '000'. If several rows match, the
                        // last one read wins. If none match, the boxes keep their current text.
                        mySelectQuery3 = "select ftpServerIP,ftpUser,ftpPassword,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom from gongsiliebiao where liushuihao = '000'";

                        SqlCommand myCommand3;
                        myCommand3 = new SqlCommand(mySelectQuery3, mySqlConnection3);
                        mySqlConnection3.Open();
                        SqlDataReader myReader3;
                        // Always call Read before accessing data.
                        myReader3 = myCommand3.ExecuteReader();
                        while (myReader3.Read())
                        {
                            try
                            {
                                textBox22.Text = myReader3.GetValue(0).ToString();
                                textBox20.Text = myReader3.GetValue(1).ToString();
                                string mima = myReader3.GetValue(2).ToString();
                                // A stored 未设置 marker is replaced by the fixed password before
                                // display.
                                if (mima == "未设置")
                                {
                                    mima = "PLACEHOLDER_PASSWORD";
                                }
                                textBox21.Text = mima;

                                // GetDouble throws if zongshu is NULL or not a float column. In
                                // that case only the three count and date boxes get defaults, and
                                // textBox26 is not updated because its read comes after.
                                try
                                {
                                    textBox24.Text = myReader3.GetDouble(3).ToString();
                                    string weitiaoshijian = myReader3.GetValue(4).ToString();
                                    string gengxinshijian = myReader3.GetValue(5).ToString();
                                    textBox26.Text = myReader3.GetValue(6).ToString();

                                    // Each timestamp is cut to the length returned by kongge. A
                                    // length beyond the string throws, and the catch then resets
                                    // all three boxes.
                                    textBox25.Text = weitiaoshijian.Substring(0, Form1denglu.main.kongge(weitiaoshijian));
                                    textBox23.Text = gengxinshijian.Substring(0, Form1denglu.main.kongge(gengxinshijian));
                                }
                                catch
                                {
                                    textBox24.Text = "50000";
                                    textBox25.Text = "2011-01-01";
                                    textBox23.Text = "2011-01-01";
                                }
                            }
                            catch (Exception)
                            {
                                // A failure in the FTP columns themselves resets all seven boxes
                                // to the same defaults used when no connection string could be
                                // built.
                                textBox22.Text = "未设置";
                                textBox20.Text = "未设置";
                                textBox21.Text = "未设置";
                                textBox26.Text = "未设置";

                                textBox24.Text = "50000";
                                textBox25.Text = "2011-01-01";
                                textBox23.Text = "2011-01-01";
                            }
                        }
                        myReader3.Close();
                        mySqlConnection3.Close();
                    }
                    catch (SqlException)
                    {
                        // Only SqlException is handled here. Other exceptions leave the method
                        // after the finally block closes the connection.
                        textBox22.Text = "未设置";
                        textBox20.Text = "未设置";
                        textBox21.Text = "未设置";
                        textBox26.Text = "未设置";

                        textBox24.Text = "50000";
                        textBox25.Text = "2011-01-01";
                        textBox23.Text = "2011-01-01";
                    }
                }
                finally
                {
                    mySqlConnection3.Close();
                }
            }
            else
            {
                // No usable connection details: every box gets the 未设置 marker or the default count
                // and dates, matching the failure paths above.
                textBox22.Text = "未设置";
                textBox20.Text = "未设置";
                textBox21.Text = "未设置";
                textBox26.Text = "未设置";

                textBox24.Text = "50000";
                textBox25.Text = "2011-01-01";
                textBox23.Text = "2011-01-01";
            }

        }
    }
}
