/*
 * Builds batches of weighing records for printing and keeps a history of the printed batches. The
 * first tab finds finished records in chengzhong that have no batch yet (piciliushui='_'). It
 * finds them either through a condition dialog or by a zhenghao value for today, and previews them
 * in an ActiveReports viewer. Printing takes a new number from the liushuihao counter, prints
 * through the report class named by Form1denglu.main.picibangdan, writes one summary row to
 * piliangdayin and tags the records with the number. The second tab lists piliangdayin 20 rows per
 * page, with preview, delete (which frees the records again) and Excel export. The shared query
 * strings stql and chaxunstring carry state between handlers, so a search must run before
 * printing.
 */
namespace JALBELIO
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Every database call goes through AccessHelper with the connection string
    /// Form1denglu.main.SQL. Settings such as units, column captions and the report name are read
    /// from Form1denglu.main each time they are used.
    /// </summary>
    public class Picidayin : ImeForm
    {
        private IContainer components;
        /// <summary>
        /// Detail query from the last search: jibenSQL plus a where clause. button2_Click runs it
        /// again and cuts its where clause out by the last " where", so it must keep that shape.
        /// </summary>
        private string stql = "";
        /// <summary>
        /// History select with no order by. GetHistoryData appends " order by shijian desc". It is
        /// set by the combo box and by the condition dialog.
        /// </summary>
        private string chaxunstring = "";
        /// <summary>
        /// Export query. HistoryDataToExcel rebuilds it from chaxunstring on every export, so
        /// earlier values do not carry over.
        /// </summary>
        private string daochustring = "";
        /// <summary>
        /// Where clause built by searchData for today's unbatched records of one zhenghao.
        /// </summary>
        private string sqltiaojian = "";
        /// <summary>
        /// Base select on chengzhong that ends in a space. Picidayin_Load sets it, and its weight
        /// columns depend on the kg/other unit setting.
        /// </summary>
        private string jibenSQL = "";
        private System.Data.DataTable ds = new System.Data.DataTable();
        private System.Windows.Forms.BindingSource bdsInfo;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Data.DataTable dtInfo = new System.Data.DataTable();
        /// <summary>
        /// Full history result. LoadData2 copies one page of it into the table that the grid shows.
        /// </summary>
        private System.Data.DataTable dtInfo2 = new System.Data.DataTable();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        /// <summary>
        /// Rows per page; InitDataSet2 sets it to 20.
        /// </summary>
        private int pageSize2;
        /// <summary>
        /// Total number of rows in dtInfo2.
        /// </summary>
        private int nMax2;
        /// <summary>
        /// Page count, rounded up so that a partial last page counts as a page.
        /// </summary>
        private int pageCount2;
        /// <summary>
        /// Current page, counted from 1.
        /// </summary>
        private int pageCurrent2;
        /// <summary>
        /// Index in dtInfo2 of the next row LoadData2 will copy. It advances as rows are copied.
        /// </summary>
        private int nCurrent2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private System.Windows.Forms.ToolStripLabel toolStripLabel17;
        private System.Windows.Forms.ToolStripLabel toolStripLabel18;
        private System.Windows.Forms.ToolStripLabel toolStripLabel19;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel21;
        private System.Windows.Forms.ToolStripLabel toolStripLabel22;
        private System.Windows.Forms.ToolStripLabel toolStripLabel23;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox4;

        /// <summary>
        /// Only builds the controls. jibenSQL stays empty until Picidayin_Load runs, so no query
        /// can be built before the form has loaded.
        /// </summary>
        public Picidayin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the Chaxuntiaojian dialog, which returns its SQL through the ref argument. The
        /// method keeps only the part from the last " where" up to " and wancheng" and adds its own
        /// filters. If the dialog returns "...chengzhong where riqi&gt;'a' and wancheng='1'", the
        /// kept part is " where riqi&gt;'a'". stql then becomes jibenSQL + " where riqi&gt;'a' and
        /// wancheng='1' and piciliushui='_' order by riqi desc". An empty string or one without "
        /// where" makes Remove throw, and the catch leaves the form unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlstring = "";
                new Chaxuntiaojian("picidayin").ShowDialog(this, ref sqlstring);
                int index = sqlstring.LastIndexOf(" where");
                string whereClause = sqlstring.Remove(0, index);
                // The returned text must contain " and wancheng" after the where. If it does not,
                // IndexOf gives -1, Substring throws, and nothing is queried.
                int length = whereClause.IndexOf(" and wancheng");
                whereClause = whereClause.Substring(0, length);
                this.stql = this.jibenSQL + whereClause + " and wancheng='1' and piciliushui='_' order by riqi desc";
                if (this.stql.Length > 0)
                {
                    // Printing is disabled before the query. A failed or empty result leaves it
                    // off, and it comes back on only when rows were found.
                    this.button2.Enabled = false;
                    System.Data.DataTable rawData = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, this.stql);
                    // Only previews the rows; nothing is tagged until button2_Click.
                    this.tianchong(rawData);
                    if (rawData.Rows.Count > 0)
                    {
                        this.button2.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the rows matched by stql as one batch. The steps are: take the next counter
        /// value, print, write a summary row to piliangdayin, tag the matched chengzhong rows with
        /// the batch number, then reload the history grid.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // If the counter cannot be read or converted, serial stays 0 and the batch still gets
            // a number.
            int serial = 0;
            string cmdText = "select xiaoshi from liushuihao";
            try
            {
                serial = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText));
            }
            catch
            {
            }
            // The serial is padded to five digits, so 37 gives "批00037" after the date and a
            // space. A value of 123456 keeps all six digits, because PadLeft never truncates.
            string batchNo = System.DateTime.Now.ToString("yy-MM-dd") + " 批" + serial.ToString().PadLeft(5, '0');
            int nextSerial = serial + 1;
            // The counter is written back before printing, so the number is used up even if
            // printing or the later steps fail.
            string updateSql = "update liushuihao set xiaoshi=" + nextSerial + "";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
            try
            {
                // The query is run again rather than reusing the preview, so the printout reflects
                // the table as it is now.
                System.Data.DataTable dataSource = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, this.stql);
                // 18 named report classes are accepted: Piciheng, Picier and Piciqi, each 1 to 6.
                // Each named case calls Run() and then bangdaninit().
                switch (Form1denglu.main.picibangdan)
                {
                    case "Piciheng1":
                    {
                        Piciheng1 piciheng = new Piciheng1();
                        if (this.ds != null)
                        {
                            piciheng.DataSource = dataSource;
                        }
                        piciheng.Run();
                        piciheng.bangdaninit();
                        break;
                    }
                    case "Piciheng2":
                    {
                        Piciheng2 piciheng2 = new Piciheng2();
                        if (this.ds != null)
                        {
                            piciheng2.DataSource = dataSource;
                        }
                        piciheng2.Run();
                        piciheng2.bangdaninit();
                        break;
                    }
                    case "Piciheng3":
                    {
                        Piciheng3 piciheng3 = new Piciheng3();
                        if (this.ds != null)
                        {
                            piciheng3.DataSource = dataSource;
                        }
                        piciheng3.Run();
                        piciheng3.bangdaninit();
                        break;
                    }
                    case "Piciheng4":
                    {
                        Piciheng4 piciheng4 = new Piciheng4();
                        if (this.ds != null)
                        {
                            piciheng4.DataSource = dataSource;
                        }
                        piciheng4.Run();
                        piciheng4.bangdaninit();
                        break;
                    }
                    case "Piciheng5":
                    {
                        Piciheng5 piciheng5 = new Piciheng5();
                        if (this.ds != null)
                        {
                            piciheng5.DataSource = dataSource;
                        }
                        piciheng5.Run();
                        piciheng5.bangdaninit();
                        break;
                    }
                    case "Piciheng6":
                    {
                        Piciheng6 piciheng6 = new Piciheng6();
                        if (this.ds != null)
                        {
                            piciheng6.DataSource = dataSource;
                        }
                        piciheng6.Run();
                        piciheng6.bangdaninit();
                        break;
                    }
                    case "Picier1":
                    {
                        Picier1 picier = new Picier1();
                        if (this.ds != null)
                        {
                            picier.DataSource = dataSource;
                        }
                        picier.Run();
                        picier.bangdaninit();
                        break;
                    }
                    case "Picier2":
                    {
                        Picier2 picier2 = new Picier2();
                        if (this.ds != null)
                        {
                            picier2.DataSource = dataSource;
                        }
                        picier2.Run();
                        picier2.bangdaninit();
                        break;
                    }
                    case "Picier3":
                    {
                        Picier3 picier3 = new Picier3();
                        if (this.ds != null)
                        {
                            picier3.DataSource = dataSource;
                        }
                        picier3.Run();
                        picier3.bangdaninit();
                        break;
                    }
                    case "Picier4":
                    {
                        Picier4 picier4 = new Picier4();
                        if (this.ds != null)
                        {
                            picier4.DataSource = dataSource;
                        }
                        picier4.Run();
                        picier4.bangdaninit();
                        break;
                    }
                    case "Picier5":
                    {
                        Picier5 picier5 = new Picier5();
                        if (this.ds != null)
                        {
                            picier5.DataSource = dataSource;
                        }
                        picier5.Run();
                        picier5.bangdaninit();
                        break;
                    }
                    case "Picier6":
                    {
                        Picier6 picier6 = new Picier6();
                        if (this.ds != null)
                        {
                            picier6.DataSource = dataSource;
                        }
                        picier6.Run();
                        picier6.bangdaninit();
                        break;
                    }
                    case "Piciqi1":
                    {
                        Piciqi1 piciqi = new Piciqi1();
                        if (this.ds != null)
                        {
                            piciqi.DataSource = dataSource;
                        }
                        piciqi.Run();
                        piciqi.bangdaninit();
                        break;
                    }
                    case "Piciqi2":
                    {
                        Piciqi2 piciqi2 = new Piciqi2();
                        if (this.ds != null)
                        {
                            piciqi2.DataSource = dataSource;
                        }
                        piciqi2.Run();
                        piciqi2.bangdaninit();
                        break;
                    }
                    case "Piciqi3":
                    {
                        Piciqi3 piciqi3 = new Piciqi3();
                        if (this.ds != null)
                        {
                            piciqi3.DataSource = dataSource;
                        }
                        piciqi3.Run();
                        piciqi3.bangdaninit();
                        break;
                    }
                    case "Piciqi4":
                    {
                        Piciqi4 piciqi4 = new Piciqi4();
                        if (this.ds != null)
                        {
                            piciqi4.DataSource = dataSource;
                        }
                        piciqi4.Run();
                        piciqi4.bangdaninit();
                        break;
                    }
                    case "Piciqi5":
                    {
                        Piciqi5 piciqi5 = new Piciqi5();
                        if (this.ds != null)
                        {
                            piciqi5.DataSource = dataSource;
                        }
                        piciqi5.Run();
                        piciqi5.bangdaninit();
                        break;
                    }
                    case "Piciqi6":
                    {
                        Piciqi6 piciqi6 = new Piciqi6();
                        if (this.ds != null)
                        {
                            piciqi6.DataSource = dataSource;
                        }
                        piciqi6.Run();
                        piciqi6.bangdaninit();
                        break;
                    }
                    // Any other value, including an empty one, falls back to Piciheng1. This
                    // branch calls Run(true) before bangdaninit().
                    default:
                    {
                        Piciheng1 piciheng7 = new Piciheng1();
                        if (this.ds != null)
                        {
                            piciheng7.DataSource = dataSource;
                        }
                        piciheng7.Run(true);
                        piciheng7.bangdaninit();
                        break;
                    }
                }
            }
            catch
            {
            }
            // Takes the where clause from stql again and strips the order by, so the summary
            // queries and the tagging UPDATE all use the same filter. This code sits outside any
            // try. It depends on stql containing " where", which holds because button2 is enabled
            // only after button1_Click or searchData found rows.
            int whereIndex = this.stql.LastIndexOf(" where");
            string whereClause = this.stql.Remove(0, whereIndex);
            whereClause = whereClause.Replace("order by riqi desc", "");
            try
            {
                string sumSql;
                // The descriptive fields come from one matching row only. Without an order by,
                // that is whichever row the database returns first.
                string firstRowSql = "select top 1 * from chengzhong" + whereClause;
                string pinming = "";
                string danwei = "";
                string guige = "";
                string bei1 = "";
                string chehao = "";
                try
                {
                    // The loop runs at most once. If no row matches, all five fields stay "".
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, firstRowSql).Rows)
                    {
                        pinming = row["pinming"].ToString();
                        danwei = row["danwei"].ToString();
                        guige = row["guige"].ToString();
                        bei1 = row["bei1"].ToString();
                        chehao = row["chehao"].ToString();
                    }
                }
                catch
                {
                }
                double jine = 0.0;
                int tiaoshu = 0;
                double pizhong = 0.0;
                double kouzhong = 0.0;
                double shizhong = 0.0;
                double maozhong = 0.0;
                string qizhishijian = "";
                try
                {
                    // Sums are taken over the stored chengzhong columns, not over the /1000 values
                    // jibenSQL shows in non-kg mode, and kouzhong is the sum of shijikouliang.
                    // This must run before the tagging UPDATE below. The filter still contains
                    // piciliushui='_', so afterwards it would match nothing.
                    sumSql = "select count(*) as tiaoshu,sum(maozhong) as maozhong,sum(pizhong) as pizhong,sum(jingzhong) as jingzhong,sum(shijikouliang) as kouzhong,sum(shizhong) as shizhong,sum(feiyong) as jine from chengzhong ";
                    sumSql = sumSql + whereClause;
                    foreach (DataRow row2 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sumSql).Rows)
                    {
                        // If no rows match, the count is 0 and the sums come back NULL. Converting
                        // NULL to double throws, so the remaining totals stay 0.
                        tiaoshu = Convert.ToInt32(row2["tiaoshu"]);
                        maozhong = Convert.ToDouble(row2["maozhong"]);
                        pizhong = Convert.ToDouble(row2["pizhong"]);
                        kouzhong = Convert.ToDouble(row2["kouzhong"]);
                        shizhong = Convert.ToDouble(row2["shizhong"]);
                        jine = Convert.ToDouble(row2["jine"]);
                    }
                }
                catch
                {
                }
                // Both ends default to the current time and are replaced by the latest and
                // earliest riqi among the matched rows. A failed lookup keeps the current time for
                // that end.
                System.DateTime startTime = System.DateTime.Now;
                System.DateTime endTime = System.DateTime.Now;
                string lastTimeSql = "select top 1 riqi from chengzhong ";
                lastTimeSql = lastTimeSql + whereClause + " order by riqi desc";
                try
                {
                    endTime = Convert.ToDateTime(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, lastTimeSql));
                }
                catch
                {
                }
                string firstTimeSql = "select top 1 riqi from chengzhong ";
                firstTimeSql = firstTimeSql + whereClause + " order by riqi asc";
                try
                {
                    startTime = Convert.ToDateTime(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, firstTimeSql));
                }
                catch
                {
                }
                // Both ends use the pattern yy-MM-dd HH:mm:ss and are joined by "至" into a single
                // text column.
                qizhishijian = startTime.ToString("yy-MM-dd HH:mm:ss") + "至" + endTime.ToString("yy-MM-dd HH:mm:ss");
                string insertHead = "insert into piliangdayin(liushuihao,chehao,pinming,danwei,guige,bei1,maozhong,pizhong,kouzhong,shizhong,jine,zongtiaoshu,qizhishijian,caozuoren,shijian,dayincishu)values(";
                // Single quotes in text values are doubled. The numbers are inserted as quoted
                // strings in their default ToString form, and the print count starts at '1'.
                string insertSql = insertHead + "'" + batchNo + "','" + chehao.Replace("'", "''") + "','" + pinming.Replace("'", "''") + "','" + danwei.Replace("'", "''") + "','" + guige.Replace("'", "''") + "','" + bei1.Replace("'", "''") + "','" + maozhong + "','" + pizhong + "','" + kouzhong + "','" + shizhong + "','" + jine + "','" + tiaoshu + "'," + "'" + qizhishijian + "','" + Convert.ToString(Form1denglu.main.name).Replace("'", "''") + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','1')";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
            }
            catch
            {
            }
            // Tags every matched record with the new batch number. This removes them from the
            // piciliushui='_' searches, so they cannot be batched twice; DeleteData resets them to
            // '_'.
            string batchUpdateSql = "update chengzhong set piciliushui='" + batchNo + "'";
            batchUpdateSql = batchUpdateSql + whereClause;
            try
            {
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, batchUpdateSql);
            }
            catch
            {
            }
            // The batch is finished, so printing stays off until the next search finds rows.
            this.button2.Enabled = false;
            try
            {
                // Reloads the history tab so the new piliangdayin row appears.
                this.GetHistoryData(this.chaxunstring);
                this.daochustring = this.chaxunstring;
            }
            catch
            {
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws the row number in each row header cell. Header cells have ColumnIndex -1, and
        /// RowIndex must be 0 or more to exclude the top-left corner. The number is RowIndex+1,
        /// right-aligned and inset by 2 pixels. Because the grid is bound to a single page,
        /// numbering starts at 1 again on each page.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex < 0) && (e.RowIndex >= 0))
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle cellBounds = e.CellBounds;
                cellBounds.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, cellBounds, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                // Marks the cell handled so default painting does not draw over the number.
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Deletes the piliangdayin row whose first grid column (the batch number) matches the
        /// current row, after a Yes/No prompt. It then sets every chengzhong record carrying that
        /// batch number back to '_', so those records show up in searches and can be batched again.
        /// If there is no current row, the exception is swallowed.
        /// </summary>
        public void DeleteData()
        {
            try
            {
                if (this.dataGridView1.Rows.Count > 0)
                {
                    string liushuihao = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    if (MessageBox.Show("确定要删除流水号是:[" + liushuihao + "] 的记录吗?", "操作提示!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Quotes in the batch number are doubled before it is placed in the SQL
                        // text.
                        string cmdText = "delete from piliangdayin where liushuihao='" + liushuihao.Replace("'", "''") + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText);
                        this.GetHistoryData(this.chaxunstring);
                        // The reset runs after the history reload. This order does not change the
                        // grid, which shows only piliangdayin.
                        string resetSql = "update chengzhong set piciliushui='_' where piciliushui='" + liushuihao.Replace("'", "''") + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, resetSql);
                    }
                }
                else
                {
                    MessageBox.Show("当前没有可供删除的数据!", "提示!");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the history query newest first, binds the whole table and then sets captions and
        /// widths by column position. Positions 0 to 15 must match the column order built in
        /// toolStripComboBox1_SelectedIndexChanged. If there are fewer columns, the first missing
        /// index throws and the remaining captions are skipped, but the inner catch still lets
        /// paging start.
        /// </summary>
        private void GetHistoryData(string chaxun)
        {
            try
            {
                chaxun = chaxun + " order by shijian desc";
                this.dtInfo2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chaxun);
                // The full table is bound only for a moment. InitDataSet2 then binds the grid to
                // one page through bindingSource1.
                this.dataGridView1.DataSource = this.dtInfo2;
                try
                {
                    this.dataGridView1.Columns[0].HeaderText = "批次号";
                    this.dataGridView1.Columns[0].Width = 140;
                    this.dataGridView1.Columns[1].HeaderText = Form1denglu.main.chehaoname;
                    this.dataGridView1.Columns[1].Width = 100;
                    this.dataGridView1.Columns[2].Width = 100;
                    this.dataGridView1.Columns[2].HeaderText = Form1denglu.main.pinmingname;
                    this.dataGridView1.Columns[3].Width = 100;
                    this.dataGridView1.Columns[3].HeaderText = Form1denglu.main.danweiname;
                    this.dataGridView1.Columns[4].Width = 100;
                    this.dataGridView1.Columns[4].HeaderText = Form1denglu.main.guigename;
                    this.dataGridView1.Columns[5].Width = 100;
                    this.dataGridView1.Columns[5].HeaderText = Form1denglu.main.bei1name;
                    // The column is hidden unless qiyongbei1 is exactly "1".
                    if (Form1denglu.main.qiyongbei1 != "1")
                    {
                        this.dataGridView1.Columns[5].Visible = false;
                    }
                    this.dataGridView1.Columns[6].Width = 120;
                    // Weight captions end with the unit text kgdun, so they match whichever units
                    // the query produced.
                    this.dataGridView1.Columns[6].HeaderText = "批次" + Form1denglu.main.maozhongname + ":" + Form1denglu.main.kgdun;
                    this.dataGridView1.Columns[7].Width = 120;
                    this.dataGridView1.Columns[7].HeaderText = "批次" + Form1denglu.main.pizhongname + ":" + Form1denglu.main.kgdun;
                    this.dataGridView1.Columns[8].HeaderText = "批次扣重:" + Form1denglu.main.kgdun;
                    this.dataGridView1.Columns[8].Width = 120;
                    this.dataGridView1.Columns[9].Width = 120;
                    this.dataGridView1.Columns[9].HeaderText = "批次" + Form1denglu.main.shizhongname + ":" + Form1denglu.main.kgdun;
                    this.dataGridView1.Columns[10].HeaderText = "金额";
                    this.dataGridView1.Columns[10].Width = 120;
                    this.dataGridView1.Columns[11].HeaderText = "关联条数";
                    this.dataGridView1.Columns[11].Width = 120;
                    this.dataGridView1.Columns[12].HeaderText = "起止时间";
                    // 0xeb is 235 pixels.
                    this.dataGridView1.Columns[12].Width = 0xeb;
                    this.dataGridView1.Columns[13].Width = 80;
                    this.dataGridView1.Columns[13].HeaderText = "操作人";
                    this.dataGridView1.Columns[14].HeaderText = "时间";
                    this.dataGridView1.Columns[14].Width = 110;
                    this.dataGridView1.Columns[15].HeaderText = "打印次数";
                    this.dataGridView1.Columns[15].Width = 80;
                }
                catch
                {
                }
                this.InitDataSet2();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the full history result, not just the visible page, to a timestamped .xls file
        /// in a fixed folder, creating the folder first if needed. The file is opened with the
        /// shell only if it exists after export. Two exports within the same second get the same
        /// file name.
        /// </summary>
        private void HistoryDataToExcel()
        {
            try
            {
                // The check uses the grid's rows, which are those of the current page only, but
                // the export itself runs the full query again.
                if (this.dataGridView1.Rows.Count > 0)
                {
                    if (!Directory.Exists(@"D:\地磅软件导出EXCEL\批量打印"))
                    {
                        Directory.CreateDirectory(@"D:\地磅软件导出EXCEL\批量打印");
                    }
                    this.daochustring = this.chaxunstring;
                    if (Form1denglu.main.qiyongbei1 != "1")
                    {
                        // The bei1 column is removed by matching the exact text ",bei1 as
                        // <bei1name>" that the combo box query builds. A query from the condition
                        // dialog written differently keeps the column.
                        this.daochustring = this.daochustring.Replace(",bei1 as " + Form1denglu.main.bei1name + "", "");
                    }
                    this.daochustring = this.daochustring + " order by shijian desc";
                    System.Data.DataTable data = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, this.daochustring);
                    // The timestamp goes down to seconds and uses dots, because colons are not
                    // allowed in Windows file names.
                    string fileName = "批量打印明细表" + System.DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                    string title = "                                批量打印明细表";
                    string tishi = "导出日期:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "    单位:" + Form1denglu.main.kgdun;
                    NpoiToExcel.Export(data, title, tishi, @"D:\地磅软件导出EXCEL\批量打印\" + fileName + ".xls", false);
                    if (File.Exists(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\批量打印", fileName + ".xls")))
                    {
                        System.Diagnostics.Process.Start(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\批量打印", fileName + ".xls"));
                    }
                }
                else
                {
                    MessageBox.Show("当前没有可供导出的数据!", "操作提示!");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up paging for a new dtInfo2 and shows page 1. For 45 rows: 45/20 = 2 with remainder
        /// 5, so there are 3 pages. 40 rows give exactly 2 pages.
        /// </summary>
        private void InitDataSet2()
        {
            this.pageSize2 = 20;
            this.nMax2 = this.dtInfo2.Rows.Count;
            this.toolStripLabel22.Text = this.nMax2.ToString();
            this.pageCount2 = this.nMax2 / this.pageSize2;
            if ((this.nMax2 % this.pageSize2) > 0)
            {
                this.pageCount2++;
            }
            this.pageCurrent2 = 1;
            this.nCurrent2 = 0;
            this.LoadData2();
        }

        /// <summary>
        /// Builds the two tabs: the batch print tab holds the viewer, the query, print and exit
        /// buttons and the zhenghao search box; the history tab holds the grid, the paging
        /// navigator and the toolbar. button2 starts disabled, and the events wired here are the
        /// only entry points into the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Picidayin));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox4 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel21 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel22 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel23 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.bdsInfo = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.bindingNavigator1.BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.bdsInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.bindingSource1).BeginInit();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(2, -2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x3f5, 0x265);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.toolStrip2);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new Size(0x3ed, 0x24b);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "【批量打印】";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.button3.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button3.Location = new Point(0x381, 0x17b);
            this.button3.Name = "button3";
            this.button3.Size = new Size(0x5e, 0x31);
            this.button3.TabIndex = 8;
            this.button3.Text = "退出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button2.BackColor = Color.LightCyan;
            this.button2.Enabled = false;
            this.button2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button2.Location = new Point(0x381, 0x69);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x5e, 0x31);
            this.button2.TabIndex = 7;
            this.button2.Text = "批量打印";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.button1.Location = new Point(0x381, 0xf2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x5e, 0x31);
            this.button1.TabIndex = 6;
            this.button1.Text = "查询条件";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.groupBox1.Controls.Add(this.viewer1);
            this.groupBox1.Location = new Point(7, 0x34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x36e, 0x1e8);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.viewer1.AutoSize = true;
            this.viewer1.BackColor = SystemColors.Control;
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Location = new Point(6, 20);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.BackColor = SystemColors.Control;
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 2;
            this.viewer1.ReportViewer.MultiplePageRows = 3;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer1.Size = new Size(0x362, 504);
            this.viewer1.TabIndex = 2;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength = 0x23;
            this.viewer1.Toolbar.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel3, this.toolStripLabel4, this.toolStripButton20, this.toolStripSeparator20, this.toolStripButton21, this.toolStripSeparator21, this.toolStripLabel11, this.toolStripTextBox1, this.toolStripButton9, this.toolStripSeparator26 });
            this.toolStrip2.Location = new Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(0x3e7, 0x2e);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(0, 0x2b);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(0, 0x2b);
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton20.Image = (Image) resources.GetObject("toolStripButton20.Image");
            this.toolStripButton20.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton20.ImageTransparentColor = Color.Magenta;
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.Size = new Size(0x30, 0x2e);
            this.toolStripButton20.ToolTipText = "调取硬盘录像机的过磅现场录像回放";
            this.toolStripButton20.Visible = false;
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new Size(6, 0x2e);
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton21.Image = (Image) resources.GetObject("toolStripButton21.Image");
            this.toolStripButton21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton21.ImageTransparentColor = Color.Magenta;
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.Size = new Size(0x2e, 0x2c);
            this.toolStripButton21.Text = "查看过磅抓拍图片";
            this.toolStripButton21.Visible = false;
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new Size(6, 0x2e);
            this.toolStripLabel11.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new Size(0x1d8, 0x2b);
            this.toolStripLabel11.Text = "                                    速查当日未批量打印车号";
            this.toolStripTextBox1.BackColor = Color.LightCyan;
            this.toolStripTextBox1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.toolStripTextBox1.ForeColor = Color.DarkRed;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new Size(100, 0x2e);
            this.toolStripTextBox1.KeyDown += new KeyEventHandler(this.toolStripTextBox1_KeyDown);
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = (Image) resources.GetObject("toolStripButton9.Image");
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(50, 0x2b);
            this.toolStripButton9.ToolTipText = "按车号快速查询";
            this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new Size(6, 0x2e);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.toolStrip1);
            this.tabPage2.Location = new Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new Size(0x3ed, 0x24b);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "【已打印历史批量单据】";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.bindingNavigator1);
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Location = new Point(6, 0x35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x3db, 0x210);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = this.toolStripLabel12;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = DockStyle.None;
            this.bindingNavigator1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripSeparator2, this.toolStripTextBox3, this.toolStripLabel12, this.toolStripSeparator5, this.toolStripButton6, this.toolStripButton7, this.toolStripSeparator9, this.toolStripLabel13, this.toolStripTextBox4, this.toolStripLabel14, this.toolStripLabel15, this.toolStripSeparator10, this.toolStripLabel16, this.toolStripLabel21, this.toolStripSeparator11, this.toolStripLabel17, this.toolStripLabel18, this.toolStripLabel19, this.toolStripLabel22, this.toolStripLabel23, this.toolStripComboBox1 });
            this.bindingNavigator1.Location = new Point(6, 0x1f1);
            this.bindingNavigator1.MoveFirstItem = this.toolStripButton1;
            this.bindingNavigator1.MoveLastItem = this.toolStripButton7;
            this.bindingNavigator1.MoveNextItem = this.toolStripButton6;
            this.bindingNavigator1.MovePreviousItem = this.toolStripButton2;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.toolStripTextBox3;
            this.bindingNavigator1.Size = new Size(0x24a, 0x1d);
            this.bindingNavigator1.TabIndex = 10;
            this.bindingNavigator1.Text = "bindingNavigator1";
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new Size(0x2a, 0x1a);
            this.toolStripLabel12.Text = "/ {0}";
            this.toolStripLabel12.ToolTipText = "总项数";
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = (Image) resources.GetObject("toolStripButton1.Image");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.RightToLeftAutoMirrorImage = true;
            this.toolStripButton1.Size = new Size(0x17, 0x1a);
            this.toolStripButton1.Text = "移到第一条记录";
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = (Image) resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.RightToLeftAutoMirrorImage = true;
            this.toolStripButton2.Size = new Size(0x17, 0x1a);
            this.toolStripButton2.Text = "移到上一条记录";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x1d);
            this.toolStripTextBox3.AccessibleName = "位置";
            this.toolStripTextBox3.AutoSize = false;
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.Size = new Size(40, 0x15);
            this.toolStripTextBox3.Text = "0";
            this.toolStripTextBox3.ToolTipText = "当前位置";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 0x1d);
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = (Image) resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.RightToLeftAutoMirrorImage = true;
            this.toolStripButton6.Size = new Size(0x17, 0x1a);
            this.toolStripButton6.Text = "移到下一条记录";
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = (Image) resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.RightToLeftAutoMirrorImage = true;
            this.toolStripButton7.Size = new Size(0x17, 0x1a);
            this.toolStripButton7.Text = "移到最后一条记录";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 0x1d);
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new Size(0x31, 0x1a);
            this.toolStripLabel13.Text = "上一页";
            this.toolStripTextBox4.MaxLength = 10;
            this.toolStripTextBox4.Name = "toolStripTextBox4";
            this.toolStripTextBox4.ReadOnly = true;
            this.toolStripTextBox4.Size = new Size(40, 0x1d);
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Size = new Size(14, 0x1a);
            this.toolStripLabel14.Text = "/";
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Size = new Size(14, 0x1a);
            this.toolStripLabel15.Text = "0";
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 0x1d);
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Size = new Size(0x31, 0x1a);
            this.toolStripLabel16.Text = "下一页";
            this.toolStripLabel21.Name = "toolStripLabel21";
            this.toolStripLabel21.Size = new Size(0x2a, 0x1a);
            this.toolStripLabel21.Text = "合计:";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 0x1d);
            this.toolStripLabel17.Name = "toolStripLabel17";
            this.toolStripLabel17.Size = new Size(0, 0x1a);
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel18.Size = new Size(0, 0x1a);
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel19.Size = new Size(0, 0x1a);
            this.toolStripLabel22.Name = "toolStripLabel22";
            this.toolStripLabel22.Size = new Size(14, 0x1a);
            this.toolStripLabel22.Text = "0";
            this.toolStripLabel23.Name = "toolStripLabel23";
            this.toolStripLabel23.Size = new Size(0x15, 0x1a);
            this.toolStripLabel23.Text = "条";
            this.toolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Font = new Font("微软雅黑", 12f);
            this.toolStripComboBox1.ForeColor = Color.DarkRed;
            this.toolStripComboBox1.Items.AddRange(new object[] { "前20条" });
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new Size(0x79, 0x1d);
            this.toolStripComboBox1.SelectedIndexChanged += new EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            this.dataGridView1.AllowUserToAddRows = false;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView1.BackgroundColor = Color.Honeydew;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(6, 11);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView1.RowsDefaultCellStyle = style2;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(0x3cf, 480);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton8, this.toolStripSeparator1, this.toolStripLabel1, this.toolStripLabel2, this.toolStripButton13, this.toolStripSeparator15, this.toolStripButton5, this.toolStripSeparator3, this.toolStripButton10, this.toolStripSeparator4, this.toolStripButton4, this.toolStripSeparator8 });
            this.toolStrip1.Location = new Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x3e7, 0x2f);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = (Image) resources.GetObject("toolStripButton8.Image");
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(50, 0x2c);
            this.toolStripButton8.Text = "toolStripButton1";
            this.toolStripButton8.ToolTipText = "设置历史记录查询条件";
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x2f);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(0, 0x2c);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(0, 0x2c);
            this.toolStripButton13.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStripButton13.Image = (Image) resources.GetObject("toolStripButton13.Image");
            this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new Size(0x39, 0x2c);
            this.toolStripButton13.Text = "打印预览";
            this.toolStripButton13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton13.ToolTipText = "预览选中记录";
            this.toolStripButton13.Click += new EventHandler(this.toolStripButton13_Click);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(6, 0x2f);
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = (Image) resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(0x30, 0x2c);
            this.toolStripButton5.ToolTipText = "将查询结果导出到EXCEL";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x2f);
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = (Image) resources.GetObject("toolStripButton10.Image");
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(50, 0x2c);
            this.toolStripButton10.Text = "toolStripButton6";
            this.toolStripButton10.ToolTipText = "彻底删除选中的记录，不可恢复";
            this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x2f);
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = (Image) resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(50, 0x2c);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "关闭该窗口";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 0x2f);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x400, 0x26c);
            base.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Picidayin";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量打印查询";
            base.Load += new EventHandler(this.Picidayin_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.bindingNavigator1.EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.bdsInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.bindingSource1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Copies the rows of the current page from dtInfo2 into an empty copy of its schema.
        /// DataTable.Clone copies the structure but no rows. The page ends at nMax2 on the last
        /// page and at pageSize2*pageCurrent2 otherwise. For 45 rows on page 1, rows 0 to 19 are
        /// copied and nCurrent2 ends at 20. On page 3, the rows from nCurrent2 up to 45 are copied.
        /// </summary>
        private void LoadData2()
        {
            int nCurrent2 = 0;
            int endIndex = 0;
            System.Data.DataTable table = this.dtInfo2.Clone();
            if (this.pageCurrent2 == this.pageCount2)
            {
                endIndex = this.nMax2;
            }
            else
            {
                endIndex = this.pageSize2 * this.pageCurrent2;
            }
            // The local copy and the field advance together, so the field ends at endIndex and is
            // ready for the next page.
            nCurrent2 = this.nCurrent2;
            this.toolStripLabel15.Text = this.pageCount2.ToString();
            this.toolStripTextBox3.Text = Convert.ToString(this.pageCurrent2);
            while (nCurrent2 < endIndex)
            {
                table.ImportRow(this.dtInfo2.Rows[nCurrent2]);
                this.nCurrent2++;
                nCurrent2++;
            }
            // The navigator and the grid share bindingSource1, so the record buttons move only
            // within the page shown.
            this.bindingSource1.DataSource = table;
            this.bindingNavigator1.BindingSource = this.bindingSource1;
            this.dataGridView1.DataSource = this.bindingSource1;
        }

        /// <summary>
        /// An icon file that is missing or unreadable is ignored.
        /// </summary>
        private void Picidayin_Load(object sender, EventArgs e)
        {
            try
            {
                base.Icon = new System.Drawing.Icon(Application.StartupPath + @"\ico\apple.ico");
            }
            catch
            {
            }
            this.toolStripTextBox1.Focus();
            // In kg mode the weights are selected as stored. Otherwise each weight is divided by
            // 1000 and aliased back to its own name, so the reports see the same field names. For
            // example, 15300 is shown as 15.3.
            if (Form1denglu.main.kgdun == "kg")
            {
                this.jibenSQL = "select id,liushuihao,chehao,pinming,danwei,guige,maozhong,pizhong,jingzhong,shizhong,shijikouliang,danjia,feiyong,maozhongsibang,riqi,bei1,bei2 from chengzhong ";
            }
            else
            {
                this.jibenSQL = "select id,liushuihao,chehao,pinming,danwei,guige,maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,shizhong/1000 as shizhong,shijikouliang/1000 as shijikouliang,danjia,feiyong,maozhongsibang,riqi,bei1,bei2 from chengzhong ";
            }
            try
            {
                // Selecting index 0 fires SelectedIndexChanged, which builds chaxunstring and
                // loads the history tab when the form opens.
                this.toolStripComboBox1.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds today's finished, unbatched records whose zhenghao equals the text box value,
        /// previews them and enables printing if any were found. stql is set to the same query,
        /// with no order by, so button2_Click prints and tags exactly this set.
        /// </summary>
        public void searchData()
        {
            if (this.toolStripTextBox1.Text.Trim().Length > 0)
            {
                this.button2.Enabled = false;
                // A Jet OLEDB 4.0 connection matches today by a LIKE on the yy-MM-dd text within
                // riqi. Other providers use a BETWEEN from 00:00:00 to 23:59:59.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    this.sqltiaojian = " where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%' ";
                }
                else
                {
                    this.sqltiaojian = " where riqi between '" + System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00' and '" + System.DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59'";
                }
                // Single quotes in the typed value are doubled before it goes into the SQL text.
                this.sqltiaojian = this.sqltiaojian + " and zhenghao = '" + this.toolStripTextBox1.Text.Replace("'", "''") + "'";
                this.sqltiaojian = this.sqltiaojian + " and piciliushui='_' and wancheng='1'";
                // Today's start and end are stored in the shared main object, where other forms
                // can read them.
                Form1denglu.main.qishiriqi = System.DateTime.Now.ToString("yyyy-MM-dd ") + " 00:00:00";
                Form1denglu.main.jieshuriqi = System.DateTime.Now.ToString("yyyy-MM-dd ") + " 23:59:59";
                this.stql = this.jibenSQL + this.sqltiaojian;
                System.Data.DataTable rawData = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, this.jibenSQL + this.sqltiaojian);
                this.tianchong(rawData);
                if (rawData.Rows.Count > 0)
                {
                    this.button2.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请输入要查询的车号!", "操作提示!");
            }
        }

        /// <summary>
        /// Renders a preview. It picks the same report classes as button2_Click, calls Run(true)
        /// and shows the resulting Document in viewer1, without printing or calling bangdaninit. A
        /// null table leaves the report's DataSource unset. The parameter ds hides the field of the
        /// same name.
        /// </summary>
        private void tianchong(System.Data.DataTable ds)
        {
            switch (Form1denglu.main.picibangdan)
            {
                case "Piciheng1":
                {
                    Piciheng1 piciheng = new Piciheng1();
                    if (ds != null)
                    {
                        piciheng.DataSource = ds;
                    }
                    piciheng.Run(true);
                    this.viewer1.Document = piciheng.Document;
                    return;
                }
                case "Piciheng2":
                {
                    Piciheng2 piciheng2 = new Piciheng2();
                    if (ds != null)
                    {
                        piciheng2.DataSource = ds;
                    }
                    piciheng2.Run(true);
                    this.viewer1.Document = piciheng2.Document;
                    return;
                }
                case "Piciheng3":
                {
                    Piciheng3 piciheng3 = new Piciheng3();
                    if (ds != null)
                    {
                        piciheng3.DataSource = ds;
                    }
                    piciheng3.Run(true);
                    this.viewer1.Document = piciheng3.Document;
                    return;
                }
                case "Piciheng4":
                {
                    Piciheng4 piciheng4 = new Piciheng4();
                    if (ds != null)
                    {
                        piciheng4.DataSource = ds;
                    }
                    piciheng4.Run(true);
                    this.viewer1.Document = piciheng4.Document;
                    return;
                }
                case "Piciheng5":
                {
                    Piciheng5 piciheng5 = new Piciheng5();
                    if (ds != null)
                    {
                        piciheng5.DataSource = ds;
                    }
                    piciheng5.Run(true);
                    this.viewer1.Document = piciheng5.Document;
                    return;
                }
                case "Piciheng6":
                {
                    Piciheng6 piciheng6 = new Piciheng6();
                    if (ds != null)
                    {
                        piciheng6.DataSource = ds;
                    }
                    piciheng6.Run(true);
                    this.viewer1.Document = piciheng6.Document;
                    return;
                }
                case "Picier1":
                {
                    Picier1 picier = new Picier1();
                    if (ds != null)
                    {
                        picier.DataSource = ds;
                    }
                    picier.Run(true);
                    this.viewer1.Document = picier.Document;
                    return;
                }
                case "Picier2":
                {
                    Picier2 picier2 = new Picier2();
                    if (ds != null)
                    {
                        picier2.DataSource = ds;
                    }
                    picier2.Run(true);
                    this.viewer1.Document = picier2.Document;
                    return;
                }
                case "Picier3":
                {
                    Picier3 picier3 = new Picier3();
                    if (ds != null)
                    {
                        picier3.DataSource = ds;
                    }
                    picier3.Run(true);
                    this.viewer1.Document = picier3.Document;
                    return;
                }
                case "Picier4":
                {
                    Picier4 picier4 = new Picier4();
                    if (ds != null)
                    {
                        picier4.DataSource = ds;
                    }
                    picier4.Run(true);
                    this.viewer1.Document = picier4.Document;
                    return;
                }
                case "Picier5":
                {
                    Picier5 picier5 = new Picier5();
                    if (ds != null)
                    {
                        picier5.DataSource = ds;
                    }
                    picier5.Run(true);
                    this.viewer1.Document = picier5.Document;
                    return;
                }
                case "Picier6":
                {
                    Picier6 picier6 = new Picier6();
                    if (ds != null)
                    {
                        picier6.DataSource = ds;
                    }
                    picier6.Run(true);
                    this.viewer1.Document = picier6.Document;
                    return;
                }
                case "Piciqi1":
                {
                    Piciqi1 piciqi = new Piciqi1();
                    if (ds != null)
                    {
                        piciqi.DataSource = ds;
                    }
                    piciqi.Run(true);
                    this.viewer1.Document = piciqi.Document;
                    return;
                }
                case "Piciqi2":
                {
                    Piciqi2 piciqi2 = new Piciqi2();
                    if (ds != null)
                    {
                        piciqi2.DataSource = ds;
                    }
                    piciqi2.Run(true);
                    this.viewer1.Document = piciqi2.Document;
                    return;
                }
                case "Piciqi3":
                {
                    Piciqi3 piciqi3 = new Piciqi3();
                    if (ds != null)
                    {
                        piciqi3.DataSource = ds;
                    }
                    piciqi3.Run(true);
                    this.viewer1.Document = piciqi3.Document;
                    return;
                }
                case "Piciqi4":
                {
                    Piciqi4 piciqi4 = new Piciqi4();
                    if (ds != null)
                    {
                        piciqi4.DataSource = ds;
                    }
                    piciqi4.Run(true);
                    this.viewer1.Document = piciqi4.Document;
                    return;
                }
                case "Piciqi5":
                {
                    Piciqi5 piciqi5 = new Piciqi5();
                    if (ds != null)
                    {
                        piciqi5.DataSource = ds;
                    }
                    piciqi5.Run(true);
                    this.viewer1.Document = piciqi5.Document;
                    return;
                }
                case "Piciqi6":
                {
                    Piciqi6 piciqi6 = new Piciqi6();
                    if (ds != null)
                    {
                        piciqi6.DataSource = ds;
                    }
                    piciqi6.Run(true);
                    this.viewer1.Document = piciqi6.Document;
                    return;
                }
            }
            // Reached only when no case matched, because every case returns. An unknown or empty
            // report name falls back to Piciheng1.
            Piciheng1 piciheng7 = new Piciheng1();
            if (ds != null)
            {
                piciheng7.DataSource = ds;
            }
            piciheng7.Run(true);
            this.viewer1.Document = piciheng7.Document;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            this.DeleteData();
        }

        /// <summary>
        /// Opens MaopiViewpi for the selected batch. It passes the batch number from column 0, the
        /// print count from column 15, the report name and a query for all chengzhong rows tagged
        /// with that batch. The count must parse as an integer, or the handler stops quietly.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridView1.Rows.Count > 0)
                {
                    string piciliushui = this.dataGridView1[0, this.dataGridView1.CurrentCell.RowIndex].Value.ToString().Trim();
                    string countText = this.dataGridView1[15, this.dataGridView1.CurrentCell.RowIndex].Value.ToString().Trim();
                    int dayincishu = Convert.ToInt32(countText);
                    string cmdText = "select * from chengzhong where piciliushui='" + piciliushui.Replace("'", "''") + "'";
                    new MaopiViewpi(dayincishu, Form1denglu.main.picibangdan, cmdText, piciliushui).ShowDialog();
                    try
                    {
                        // Reloads the history once the dialog closes, so any change made while it
                        // was open is shown.
                        this.GetHistoryData(this.chaxunstring);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show("没有可供预览的数据!", "操作提示!");
                }
            }
            catch
            {
            }
        }

        private void toolStripButton23_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton26_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.HistoryDataToExcel();
        }

        /// <summary>
        /// Replaces chaxunstring only when the dialog returns OK. Its sqlstring must not end in an
        /// order by, because GetHistoryData adds one.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            picitiaojian picitiaojian = new picitiaojian();
            if (picitiaojian.ShowDialog() == DialogResult.OK)
            {
                this.chaxunstring = picitiaojian.sqlstring;
                this.GetHistoryData(this.chaxunstring);
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from searchData are caught here. searchData disables printing before it
                // queries, so a failure leaves printing off.
                this.searchData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// "前20条" is the only item in the list. It builds the 20-row history query with the 16
        /// columns in the order GetHistoryData formats by position. The column captions come from
        /// the name settings in Form1denglu.main.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.toolStripComboBox1.Text == "前20条")
                {
                    // The first column is aliased 流水号, but GetHistoryData changes its grid caption
                    // to 批次号.
                    this.chaxunstring = "select top 20 liushuihao as 流水号,chehao as " + Form1denglu.main.chehaoname + ",pinming as " + Form1denglu.main.pinmingname + ",danwei as " + Form1denglu.main.danweiname + ",guige as " + Form1denglu.main.guigename + ",bei1 as " + Form1denglu.main.bei1name + ",";
                    // In kg mode the weights are selected as stored; otherwise they are divided by
                    // 1000, matching the /1000 handling in jibenSQL.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        Picidayin picidayin = this;
                        picidayin.chaxunstring = picidayin.chaxunstring + "maozhong as " + Form1denglu.main.maozhongname + ",pizhong as " + Form1denglu.main.pizhongname + ",kouzhong as 扣重,shizhong as " + Form1denglu.main.shizhongname + ",";
                    }
                    else
                    {
                        Picidayin picidayin2 = this;
                        picidayin2.chaxunstring = picidayin2.chaxunstring + "maozhong/1000 as " + Form1denglu.main.maozhongname + ",pizhong/1000 as " + Form1denglu.main.pizhongname + ",kouzhong/1000 as 扣重,shizhong/1000 as " + Form1denglu.main.shizhongname + ",";
                    }
                    // dayincishu has to stay last, because toolStripButton13_Click reads the print
                    // count from column 15.
                    this.chaxunstring = this.chaxunstring + "jine as 金额,zongtiaoshu as 关联条数,qizhishijian as 起止时间,caozuoren as 操作人,shijian as 时间,dayincishu as 打印次数 from piliangdayin";
                    this.GetHistoryData(this.chaxunstring);
                    this.daochustring = this.chaxunstring;
                }
            }
            catch
            {
            }
        }

        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Return is the Enter key, so pressing Enter runs the same search as
                // toolStripButton9.
                if (e.KeyCode == Keys.Return)
                {
                    this.searchData();
                }
            }
            catch
            {
            }
        }

    }
}
