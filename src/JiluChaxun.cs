/*
 * Shows weighing records from the chengzhong table in a grid of 20-row pages, and runs reprint,
 * preview, void, edit, settle, video, photo and spreadsheet-export actions on the selected row. On
 * load the form asks the query dialog for a SELECT text and keeps it in sql. data runs that text,
 * lays out the columns by fixed position from the settings on Form1denglu.main, fills the totals
 * labels, and hands the table to InitDataSet and LoadData for paging. Most row actions read the
 * current grid row by column index and call tianchong to copy that record into the local emp
 * table. They then open a print or preview form and run data(sql) again to refresh. Much state is
 * shared through Form1denglu.main, which this form both reads and writes, and most failures are
 * swallowed by empty catch blocks, so a step that throws silently skips the rest of its block.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Drawing;


namespace JALBELIO
{
    public partial class JiluChaxun : ImeForm
    {


        /// <summary>
        /// Filled by zhixingjie with every row of the local emp table, just after tianchong has
        /// written the selected record there, and then passed to the preview form.
        /// </summary>
        private DataTable ds = new DataTable();

        /// <summary>
        /// Full result of the last query run by data. LoadData copies one page of it at a time into
        /// the grid, and data publishes its first column and row count to the shared form.
        /// </summary>
        private DataTable dtInfo = new DataTable();

        private ReportInfo t = new ReportInfo();
        private ReportInfo2 rt2 = new ReportInfo2();


        /// <summary>
        /// Paging state set by InitDataSet: pageSize is rows per page, nMax is total rows,
        /// pageCount is the number of pages, pageCurrent is a 1-based page number, and nCurrent is
        /// the index of the next dtInfo row that LoadData will copy.
        /// </summary>
        private int pageSize;
        private int nMax;
        private int pageCount;
        private int pageCurrent;
        private int nCurrent;

        /// <summary>
        /// Receives the query text through the ref argument of the query dialog in
        /// toolStripButton1_Click, before it is copied into sql.
        /// </summary>
        private string s = "";
        /// <summary>
        /// Read from the shared settings when the form is constructed. Later checks in this class
        /// read Form1denglu.main.bangdangeshi directly instead.
        /// </summary>
        private string bangdangeshis = Form1denglu.main.bangdangeshi;
        /// <summary>
        /// Last SELECT text returned by the query dialog. data, the export, the hide key, the
        /// summary view and the totals all rework this text with plain string searches for
        /// fragments such as "chengzhong", "order", "where" and "wancheng='1'", so its wording must
        /// keep the fragments those methods look for.
        /// </summary>
        private string sql = "";
        private string name = "";

        private string chehaoshengfen="";

        private string zimu = "";


        /// <summary>
        /// Keeps the three arguments in fields of the same names and only then builds the designer
        /// controls.
        /// </summary>
        public JiluChaxun(string name, string chehaoshengfen, string zimu)
        {
            this.name = name;
            this.chehaoshengfen = chehaoshengfen;
            this.zimu = zimu;
            this.InitializeComponent();
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so it's becomes it''s and
        /// can sit inside a '...' literal in the SQL text built by string concatenation in this
        /// class.
        /// </summary>
        private static string zhuanyi(string v)
        {
            return v == null ? "" : v.Replace("'", "''");
        }

        /// <summary>
        /// Reopens the query dialog. Whatever text comes back through the ref argument replaces sql
        /// and is run at once. An exception from the dialog or the query is swallowed, and the grid
        /// keeps its old contents.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            try
            {
                Chaxuntiaojian f = new Chaxuntiaojian("chaxun");
                f.ShowDialog(this, ref s);
                sql = s;
                data(sql);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs a query text, binds the result, and sets the header text, width and visibility of
        /// each column by position. The query must therefore return its columns in the order these
        /// indexes expect. Then it pages the data, publishes the record numbers, runs a matching
        /// totals query for the labels, and applies the hide rule in finally.
        /// </summary>
        public void data(string s)
        {

            // The title changes when the query text contains this exact fragment, spacing
            // included. A query written with different spacing gets the normal title.
            if (s.Contains("jingzhong <= 0"))
            {
                this.Text = "当前表格内的数据为：连续重复称毛重或皮重时：未除皮或未过毛重的保留数据!（不再调用的保留数据）";
            }
            else
            {

                this.Text = "记录查询管理---可重新打印历史磅单";
            }
            try
            {
                try
                {
                    // Runs against the shared connection in Form1denglu.main.SQL. If this throws,
                    // the outer catch skips every layout step below and only the finally block
                    // runs.
                    dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, s);

                    dgvInfo.DataSource = dtInfo;

                    // From here on, columns are addressed only by position. Columns[53] is touched
                    // with no condition, so a result with fewer than 54 columns throws partway
                    // through and leaves the remaining layout, paging and totals undone.
                    dgvInfo.Columns[0].Width = 158;

                    dgvInfo.Columns[1].Width = 158;

                    // With suodingmaopi "1" both number columns show, with their own captions.
                    // Otherwise liushuiguize picks one: the values ziding, dangri and chazhang
                    // each show only the second column, and any other value shows only the first.
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        dgvInfo.Columns[0].HeaderText = " 流 水 号";
                        dgvInfo.Columns[1].HeaderText = "当日累计";
                        dgvInfo.Columns[0].Visible = true;
                        dgvInfo.Columns[1].Visible = true;
                    }
                    else
                    {
                        dgvInfo.Columns[0].HeaderText = "流水号";
                        dgvInfo.Columns[1].HeaderText = "  流水号";
                        if (Form1denglu.main.liushuiguize == "ziding")
                        {
                            dgvInfo.Columns[0].Visible = false;
                            dgvInfo.Columns[1].Visible = true;
                        }
                        else if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            dgvInfo.Columns[0].Visible = false;
                            dgvInfo.Columns[1].Visible = true;
                        }
                        else if (Form1denglu.main.liushuiguize == "chazhang")
                        {
                            dgvInfo.Columns[0].Visible = false;
                            dgvInfo.Columns[1].Visible = true;
                            // Only the chazhang rule narrows the shown number column, from 158 to
                            // 100.
                            dgvInfo.Columns[1].Width = 100;
                        }
                        else
                        {
                            dgvInfo.Columns[0].Visible = true;
                            dgvInfo.Columns[1].Visible = false;
                        }
                    }

                    dgvInfo.Columns[2].HeaderText = "日期";
                    dgvInfo.Columns[2].Width = 128;

                    dgvInfo.Columns[3].HeaderText = "毛皮磅时";
                    dgvInfo.Columns[3].Width = 120;
                    // Column 3 stays hidden, but it still carries data: the preview, settle and
                    // video-playback actions read it by index from the current row.
                    dgvInfo.Columns[3].Visible = false;

                    // The three finance columns show with their captions only when
                    // qiyongcaiwujiesuan is "1". With any other value they are hidden.
                    if (Form1denglu.main.qiyongcaiwujiesuan == "1")
                    {
                        dgvInfo.Columns[4].HeaderText = "财务结算";
                        dgvInfo.Columns[4].Width = 105;


                        dgvInfo.Columns[5].HeaderText = "结算日期";
                        dgvInfo.Columns[5].Width = 128;

                        dgvInfo.Columns[6].HeaderText = "结算备注";
                        dgvInfo.Columns[6].Width = 135;
                    }
                    else
                    {
                        dgvInfo.Columns[4].Visible = false;
                        dgvInfo.Columns[5].Visible = false;
                        dgvInfo.Columns[6].Visible = false;
                    }
                    // Runs after the finance block, so even with finance enabled these three
                    // columns are hidden for a user who is neither of the two named accounts and
                    // whose baoliu1 and yunxuchakan settings are both "0".
                    if (Form1denglu.main.name != "管理员" && Form1denglu.main.name != "[财务]" && Form1denglu.main.baoliu1 == "0" && Form1denglu.main.yunxuchakan == "0")
                    {
                        dgvInfo.Columns[4].Visible = false;
                        dgvInfo.Columns[5].Visible = false;
                        dgvInfo.Columns[6].Visible = false;
                    }

                    dgvInfo.Columns[7].HeaderText = "证件卡号";
                    dgvInfo.Columns[7].Width = 155;
                    if (Form1denglu.main.qiyongneidao == "0")
                    {
                        dgvInfo.Columns[7].Visible = false;
                    }

                    // Headers come from user-set captions with spaces trimmed and colons stripped;
                    // for example a caption "AB:" becomes "AB". The plate and product captions are
                    // trimmed, while the third caption only loses its colons.
                    dgvInfo.Columns[8].HeaderText = Form1denglu.main.chehaoname.Trim().Replace(":", "");
                    dgvInfo.Columns[8].Width = 90;
                    dgvInfo.Columns[9].HeaderText = Form1denglu.main.pinmingname.Trim().Replace(":", "");
                    dgvInfo.Columns[9].Width = 110;

                    // This header is replaced near the end of the money block by the danweiname
                    // caption. The later assignment is the one that stays on screen.
                    dgvInfo.Columns[10].HeaderText = Form1denglu.main.yuandanname.Replace(":", "");
                    dgvInfo.Columns[10].Width = 120;

                    // The spec column and the first two extra columns each show with their caption
                    // only when their enable flag is exactly "1".
                    if (Form1denglu.main.qiyongguige == "1")
                    {
                        dgvInfo.Columns[11].Width = 115;
                        dgvInfo.Columns[11].HeaderText = Form1denglu.main.guigename.Replace(":", "");
                    }
                    else
                    {
                        dgvInfo.Columns[11].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei1 == "1")
                    {
                        dgvInfo.Columns[12].HeaderText = Form1denglu.main.bei1name.Replace(":", "");
                        dgvInfo.Columns[12].Width = 120;
                    }
                    else
                    {
                        dgvInfo.Columns[12].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        dgvInfo.Columns[13].HeaderText = Form1denglu.main.bei2name.Replace(":", "");
                        dgvInfo.Columns[13].Width = 120;
                    }
                    else
                    {
                        dgvInfo.Columns[13].Visible = false;
                    }

                    // The width of the three weight columns follows the trimmed captions. If all
                    // three are at most 2 characters the width is 95, if all are at most 3 it is
                    // 115, and if any caption is longer all three get 130.
                    if (Form1denglu.main.maozhongname.Trim().Length <= 3 && Form1denglu.main.pizhongname.Trim().Length <= 3 && Form1denglu.main.jingzhongname.Trim().Length <= 3)
                    {
                        if (Form1denglu.main.maozhongname.Trim().Length <= 2 && Form1denglu.main.pizhongname.Trim().Length <= 2 && Form1denglu.main.jingzhongname.Trim().Length <= 2)
                        {
                            dgvInfo.Columns[14].Width = 95;
                            dgvInfo.Columns[15].Width = 95;
                            dgvInfo.Columns[16].Width = 95;
                        }
                        else
                        {
                            dgvInfo.Columns[14].Width = 115;
                            dgvInfo.Columns[15].Width = 115;
                            dgvInfo.Columns[16].Width = 115;
                        }
                    }
                    else
                    {
                        dgvInfo.Columns[14].Width = 130;
                        dgvInfo.Columns[15].Width = 130;
                        dgvInfo.Columns[16].Width = 130;
                    }                 

                    // Only the exact value "kg" gives the kg suffix. Any other kgdun value puts
                    // the tonne suffix on the three weight headers.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        dgvInfo.Columns[14].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "")+":kg";
                        dgvInfo.Columns[15].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":kg";
                        dgvInfo.Columns[16].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":kg";
                    }
                    else
                    {
                        dgvInfo.Columns[14].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":吨";
                        dgvInfo.Columns[15].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":吨";
                        dgvInfo.Columns[16].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":吨";
                    }


                    // The source and loss columns show whenever qiyongyuanfa is anything but "0",
                    // and take their captions from the settings.
                    if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        dgvInfo.Columns[17].Visible = true;
                        dgvInfo.Columns[18].Visible = true;

                        dgvInfo.Columns[17].HeaderText = Form1denglu.main.yuanfaname;
                        dgvInfo.Columns[18].HeaderText = Form1denglu.main.sunhaoname;
                    }
                    else
                    {
                        dgvInfo.Columns[17].Visible = false;
                        dgvInfo.Columns[18].Visible = false;
                    }
                    // The four money columns hide only when unit price is off and charging is "0".
                    // Otherwise the fee column 22 shows, and the unit-price and payable columns 19
                    // and 20 are shown only when unit price is "1".
                    if (Form1denglu.main.qiyongdanjia != "1" && Form1denglu.main.kaiqishoufei == "0")
                    {
                        dgvInfo.Columns[19].Visible = false;
                        dgvInfo.Columns[20].Visible = false;
                        dgvInfo.Columns[21].Visible = false;
                        dgvInfo.Columns[22].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[19].HeaderText = Form1denglu.main.danjianame.Replace(":", "");
                        dgvInfo.Columns[19].Width = 110;
                        if (Form1denglu.main.qiyongdanjia == "1")
                        {
                            dgvInfo.Columns[19].Visible = true;
                            dgvInfo.Columns[20].Visible = true;
                        }
                        else
                        {
                            dgvInfo.Columns[20].Visible = false;
                        }
                        dgvInfo.Columns[22].Visible = true;
                    }
                    dgvInfo.Columns[20].HeaderText = "应结";
                    dgvInfo.Columns[20].Width = 100;
                    dgvInfo.Columns[21].HeaderText = Form1denglu.main.koukuanname;
                    dgvInfo.Columns[21].Width = 100;
                    dgvInfo.Columns[22].Width = 100;
                    dgvInfo.Columns[22].HeaderText = Form1denglu.main.bangfeiname.Trim().Replace(":", "");
                    // Overrides the column 10 header set earlier from yuandanname, so the last
                    // assignment decides what the user sees.
                    dgvInfo.Columns[10].HeaderText = Form1denglu.main.danweiname.Trim().Replace(":", "");
                    // With prepaid money on, erhao equal to "44" and a user other than the
                    // administrator account, all four money columns are hidden, whatever the block
                    // above decided.
                    if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                    {
                        dgvInfo.Columns[19].Visible = false;
                        dgvInfo.Columns[20].Visible = false;
                        dgvInfo.Columns[21].Visible = false;
                        dgvInfo.Columns[22].Visible = false;
                    }

                    // Sets column 21 after both hiding steps above. When qiyongkouhuokuan is not
                    // "0", this makes the column visible again even if an earlier rule hid it.
                    if (Form1denglu.main.qiyongkouhuokuan == "0")
                    {
                        dgvInfo.Columns[21].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[21].Visible = true;
                    }

                    dgvInfo.Columns[24].HeaderText = "总扣重";
                    dgvInfo.Columns[25].HeaderText = Form1denglu.main.kouliangname.Trim();

                    // When wulianxiao is the weight option, the column 26 header ends with the
                    // kgdun unit text. Otherwise it ends with a percent sign, matching how the
                    // value is treated when printing.
                    if (Form1denglu.main.wulianxiao == "重量")
                    {
                        dgvInfo.Columns[26].HeaderText = Form1denglu.main.lingkou2name + Form1denglu.main.kgdun;
                    }
                    else
                    {
                        dgvInfo.Columns[26].HeaderText = Form1denglu.main.lingkou2name + "%";
                    }

                    dgvInfo.Columns[26].Width = 110;
                    dgvInfo.Columns[27].HeaderText = Form1denglu.main.shizhongname.Trim();

                    // With qiyonglingkou "1" the deduction columns show, but column 24 is kept
                    // only when gongshikouzhong is the multiply option. With deductions off,
                    // columns 24 to 27 are hidden.
                    if (Form1denglu.main.qiyonglingkou.Trim() == "1")
                    {
                        if (Form1denglu.main.gongshikouzhong != "相乘")
                        {
                            dgvInfo.Columns[24].Visible = false;
                        }
                    }
                    else
                    {
                        dgvInfo.Columns[24].Visible = false;
                        dgvInfo.Columns[25].Visible = false;
                        dgvInfo.Columns[26].Visible = false;
                        dgvInfo.Columns[27].Visible = false;
                    }
                    // Column 23 shows the contract balance as money when prepaid money is on, as
                    // tonnes when only prepaid tonnage is on, and is hidden otherwise. Money takes
                    // precedence when both are on.
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        dgvInfo.Columns[23].HeaderText = "合同余额";
                        dgvInfo.Columns[23].Width = 105;
                        dgvInfo.Columns[23].Visible = true;
                    }
                    else if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        dgvInfo.Columns[23].HeaderText = "合同余吨";
                        dgvInfo.Columns[23].Width = 108;
                        dgvInfo.Columns[23].Visible = true;
                    }
                    else
                    {
                        dgvInfo.Columns[23].Visible = false;
                    }

                    // Runs after the deduction block, so any qiyongkou2 value other than "0" shows
                    // column 26 even when the deduction block hid it.
                    if (Form1denglu.main.qiyongkou2 == "0")
                    {
                        dgvInfo.Columns[26].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[26].Visible = true;
                    }

                    // With freight on, the unit-freight and freight-amount headers come from the
                    // settings. With freight off, columns 28 to 31 are all hidden.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        dgvInfo.Columns[28].HeaderText = Form1denglu.main.yundanjianame;
                        dgvInfo.Columns[28].Width = 100;
                        // With yunfeinei "1", the unit-freight column and column 29 are hidden
                        // even though freight itself is on.
                        if (Form1denglu.main.yunfeinei == "1")
                        {
                            dgvInfo.Columns[28].Visible = false;
                            dgvInfo.Columns[29].Visible = false;
                        }
                        dgvInfo.Columns[31].HeaderText = Form1denglu.main.yunfeiname;
                        dgvInfo.Columns[31].Width = 100;

                        
                    }
                    else
                    {
                        dgvInfo.Columns[29].Visible = false;
                        dgvInfo.Columns[30].Visible = false;
                        dgvInfo.Columns[28].Visible = false;
                        dgvInfo.Columns[31].Visible = false;
                    }

                    // Runs after the freight block. With qiyongkouyunfei "1", the headers of 29
                    // and 30 are set, but their visibility stays as the freight block left it.
                    // With any other value both are hidden.
                    if (Form1denglu.main.qiyongkouyunfei == "1")
                    {
                        dgvInfo.Columns[29].HeaderText = "应结" + Form1denglu.main.yunfeiname;
                        dgvInfo.Columns[29].Width = 135;
                        dgvInfo.Columns[30].HeaderText = Form1denglu.main.kouyunfeiname;
                        dgvInfo.Columns[30].Width = 100; 

                        
                    }
                    else
                    {
                        dgvInfo.Columns[29].Visible = false;
                        dgvInfo.Columns[30].Visible = false; 
                    }
                    // The total-amount column shows only when erliannei is "11". The same setting
                    // decides in Load whether the toolbar total label is shown.
                    if (Form1denglu.main.erliannei == "11")
                    {
                        dgvInfo.Columns[32].HeaderText = "合计金额";
                        dgvInfo.Columns[32].Width = 100;
                        dgvInfo.Columns[32].Visible = true;
                    }
                    else
                    {
                        dgvInfo.Columns[32].Visible = false;
                    }

                    // The volume factor and volume columns show whenever qiyongfangliang is not
                    // "0".
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        dgvInfo.Columns[33].HeaderText = Form1denglu.main.fangliangxishuname;
                        dgvInfo.Columns[33].Width = 100;

                        dgvInfo.Columns[34].HeaderText = Form1denglu.main.fangliangname;
                        dgvInfo.Columns[34].Width = 100;
                    }
                    else
                    {
                        dgvInfo.Columns[33].Visible = false;
                        dgvInfo.Columns[34].Visible = false;
                    }

                    // Each of the three extra columns takes its caption from the settings and
                    // shows unless its flag is exactly "0".
                    dgvInfo.Columns[35].HeaderText = Form1denglu.main.bei3name;
                    if (Form1denglu.main.qiyongbei3 == "0")
                    {
                        dgvInfo.Columns[35].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[35].Visible = true;
                    }
                    dgvInfo.Columns[36].HeaderText = Form1denglu.main.bei4name;
                    if (Form1denglu.main.qiyongbei4 == "0")
                    {
                        dgvInfo.Columns[36].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[36].Visible = true;
                    }
                    dgvInfo.Columns[37].HeaderText = Form1denglu.main.bei5name;
                    if (Form1denglu.main.qiyongbei5 == "0")
                    {
                        dgvInfo.Columns[37].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[37].Visible = true;
                    }

                    dgvInfo.Columns[38].HeaderText = "状态";
                    dgvInfo.Columns[38].Width = 105;
                    // The status column is hidden when bei7jin is "11". The export drops the
                    // status column under the same condition.
                    if (Form1denglu.main.bei7jin == "11")
                    {
                        dgvInfo.Columns[38].Visible = false;
                    }
                    else
                    {
                        dgvInfo.Columns[38].Visible = true;
                    }

                    // Column 39 shows whenever prepaid money is anything but "0". Its header is
                    // left as the query named it.
                    if (Form1denglu.main.qiyongyucunkuan != "0")
                    {
                        dgvInfo.Columns[39].Width = 105;
                        dgvInfo.Columns[39].Visible = true;
                    }
                    else
                    {
                        dgvInfo.Columns[39].Visible = false;
                    }

                    dgvInfo.Columns[40].HeaderText = "修改时间";
                    dgvInfo.Columns[40].Width = 135;

                    // The print-count column shows only when xianshicishu is "1". dayin and the
                    // preview actions read the print count from column 41 whether it is shown or
                    // not.
                    if (Form1denglu.main.xianshicishu == "1")
                    {
                        dgvInfo.Columns[41].HeaderText = "打印次数";
                        dgvInfo.Columns[41].Width = 100;
                    }
                    else
                    {
                        dgvInfo.Columns[41].Visible = false;
                    }
                    // With statistics on, column 42 hides when volume is off, and column 45 hides
                    // when neither charging nor unit price is on. With statistics off, columns 42
                    // to 45 are all hidden.
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.qiyongfangliang == "0")
                        {
                            dgvInfo.Columns[42].Visible = false;
                        }
                        else
                        {
                            dgvInfo.Columns[43].Width = 100;
                        }
                        if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                        {
                            dgvInfo.Columns[45].Visible = false;
                        }
                        else
                        {
                            dgvInfo.Columns[45].Width = 100;
                        }
                    }
                    else
                    {
                        dgvInfo.Columns[42].Visible = false;
                        dgvInfo.Columns[43].Visible = false;
                        dgvInfo.Columns[44].Visible = false;
                        dgvInfo.Columns[45].Visible = false;
                    }
                    dgvInfo.Columns[48].Width = 130;
                    dgvInfo.Columns[49].Width = 130;
                    dgvInfo.Columns[50].Width = 100;     
                    // Column 51 is hidden, but shanshanchu reads it to compare the record's
                    // prepaid batch with the active batch.
                    dgvInfo.Columns[51].Visible = false;
                    // Column 52 shows the remote-link state only when qiyongyuancheng is "1". The
                    // void code reads this column for the text 已上传 whether it is shown or not.
                    if (Form1denglu.main.qiyongyuancheng == "1")
                    {
                        dgvInfo.Columns[52].HeaderText = "远程联网";
                    }
                    else
                    {
                        dgvInfo.Columns[52].Visible = false;
                    }
                    dgvInfo.Columns[53].Visible = false;
                    // Columns 54 to 60 are touched only when qiyongjinhuo is "44". In any other
                    // mode the result may end before them without causing an error here.
                    if (Form1denglu.main.qiyongjinhuo == "44")
                    {
                        dgvInfo.Columns[54].Width = 110;
                        dgvInfo.Columns[55].Width = 110;
                        dgvInfo.Columns[56].Width = 110;
                        dgvInfo.Columns[57].Width = 110;
                        dgvInfo.Columns[58].Width = 110;
                        dgvInfo.Columns[59].Width = 110;
                        dgvInfo.Columns[60].Width = 110;
                    }
                    // Pages the result. After this, the grid is bound to a 20-row copy of dtInfo
                    // rather than to dtInfo itself, so grid row indexes count from the start of
                    // the page.
                    InitDataSet();


                    try
                    {
                        // Publishes the first-column value of every row, in query order, on the
                        // shared form. liushuizongshu is the last index, so 10 rows give 9 and no
                        // rows give -1.
                        Form1denglu.main.lst = new string[dtInfo.Rows.Count];
                        for (int i = 0; i < dtInfo.Rows.Count; i++)
                        {
                            Form1denglu.main.lst[i] = dtInfo.Rows[i][0].ToString();
                        }
                        Form1denglu.main.liushuizongshu = dtInfo.Rows.Count - 1;

                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Builds a totals query from the list query. The text from the first
                        // "chengzhong" onward has each "chengzhong" replaced by a SUM select. For
                        // example, "select a from chengzhong where x order by id" becomes "select
                        // sum(jingzhong)... from chengzhong  where x order by id", and the cut at
                        // "order" below drops the ordering. Text without "order" makes that cut
                        // throw, and the labels keep their old values.
                        string sss = s.Substring(kongge3(s)).Replace("chengzhong", "select sum(jingzhong) as jingzhong,sum(maozhong) as maozhong,sum(pizhong) as pizhong,sum(feiyong) as feiyong,sum(yunfeijine) as yunfeijine,sum(kouhuokuan) as kouhuokuan,sum(qitafei) as qitafei from chengzhong ");
                        // For the account named 调度专员, the summed weights and amounts are
                        // multiplied by bjingR and rounded to 2 places before display. For
                        // example, a net sum of 10000 with bjingR 0.9 shows as 9000.
                        if (Form1denglu.main.name == "调度专员")
                        {
                            sss = sss.Replace(" sum(jingzhong) as jingzhong,sum(maozhong) as maozhong,sum(pizhong) as pizhong,sum(feiyong) as feiyong,sum(yunfeijine) as yunfeijine", " round(sum(jingzhong)*" + Form1denglu.main.bjingR + ",2) as jingzhong,round(sum(maozhong)*" + Form1denglu.main.bjingR + ",2) as maozhong,round(sum(pizhong)*" + Form1denglu.main.bjingR + ",2) as pizhong,round(sum(feiyong)*" + Form1denglu.main.bjingR + ",2) as feiyong,round(sum(yunfeijine)*" + Form1denglu.main.bjingR + ",2) as yunfeijine,round(sum(kouhuokuan)*" + Form1denglu.main.bjingR + ",2) as kouhuokuan");
                        }


                        DataTable dtInfo2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sss.Substring(0, kongge4(sss)));
                        foreach (DataRow dr in dtInfo2.Rows)
                        {

                            // Only the exact unit text "吨" triggers division by 1000 with two
                            // decimals; for example, 12340 shows as "12.34吨". Any other unit shows
                            // the stored sum unchanged, followed by the unit text.
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                this.label10.Text = (double.Parse(dr["jingzhong"].ToString()) / 1000).ToString("f2") + Form1denglu.main.kgdun;
                                this.label13.Text = (double.Parse(dr["maozhong"].ToString()) / 1000).ToString("f2") + Form1denglu.main.kgdun;
                                this.label9.Text = (double.Parse(dr["pizhong"].ToString()) / 1000).ToString("f2") + Form1denglu.main.kgdun;
                            }
                            else
                            {
                                this.label10.Text = dr["jingzhong"].ToString() + Form1denglu.main.kgdun;
                                this.label13.Text = dr["maozhong"].ToString() + Form1denglu.main.kgdun;
                                this.label9.Text = dr["pizhong"].ToString() + Form1denglu.main.kgdun;
                            }



                            label3.Text = dr["feiyong"].ToString() + "元";
                            label5.Text = dr["yunfeijine"].ToString() + "元";

                            // With deductions from the goods payment on and freight off, label5
                            // shows the deduction sum instead of the freight sum. Load then puts
                            // the deduction caption in front of it.
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                if (Form1denglu.main.qiyongyunfei == "0")
                                {
                                    label5.Text = dr["kouhuokuan"].ToString() + "元";
                                }
                            }
                            toolStripLabel10.Text = "  合计金额:" + dr["qitafei"].ToString() + "元";

                        }


                        // Counts the rows of the full result, not just the page on screen.
                        this.label7.Text = dtInfo.Rows.Count.ToString() + "车";

                        this.toolStripLabel5.Text = Form1denglu.main.qishiriqi;
                        this.toolStripLabel8.Text = Form1denglu.main.jieshuriqi;
                    }
                    catch
                    {
                    }                    
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Runs even when the query or the layout failed. When bei1nei contains "2" and the
                // user is not the administrator account, it hides the four money columns and the
                // fee caption and labels.
                if (Form1denglu.main.bei1nei.Contains("2") && Form1denglu.main.name != "管理员")
                {
                    dgvInfo.Columns[19].Visible = false;
                    dgvInfo.Columns[20].Visible = false;
                    dgvInfo.Columns[21].Visible = false;
                    dgvInfo.Columns[22].Visible = false;

                    textBox1.Visible = false;
                    label3.Visible = false;
                    label5.Visible = false;
                }


            }

        }

        /// <summary>
        /// Draws the 1-based row position, right-aligned, in each row header, and marks the cell as
        /// handled so the default painting does not draw over it. The number restarts at 1 on every
        /// page, because the grid holds only the current page.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rectangle3 = e.CellBounds;
                // Shrinks the text area by 2 pixels on each side so the number stays clear of the
                // header border.
                rectangle3.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                e.CellStyle.Font, rectangle3, e.CellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        private void dgvInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {//选中双击，打印单条
            dadayin();
        }

        /// <summary>
        /// Reprints the selected record and then reloads the grid so the print count and other
        /// changes show. When charging is on, it first sets maopibangfei so the print code knows
        /// which of the two fee slips to produce.
        /// </summary>
        private void dadayin()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    
                    if (Form1denglu.main.kaiqishoufei != "0")
                    {
                    // With zongzhongshoufei "1", a gross weight shown as "0" picks "pi", and a
                    // tare of "0" picks "mao". When both are set, the user chooses: Yes gives
                    // "mao" and No gives "pi". The test is on the cell text, so a value shown as
                    // "0.00" does not count as zero.
                    if (Form1denglu.main.zongzhongshoufei == "1")
                    {
                        if (dgvInfo[14, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "0")
                        {
                            Form1denglu.main.maopibangfei = "pi";
                            dayin();
                            data(sql);
                        }
                        else if (dgvInfo[15, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "0")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            dayin();
                            data(sql);
                        }
                        else
                        {
                            if (MessageBox.Show("点“是” 打印" + Form1denglu.main.maozhongname + "磅费单，点“否” 打印" + Form1denglu.main.pizhongname + "磅费单", "此提示仅针对二次收费客户,二次磅单打印", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                Form1denglu.main.maopibangfei = "mao";
                                dayin();
                                data(sql);
                            }
                            else
                            {
                                Form1denglu.main.maopibangfei = "pi";
                                dayin();
                                data(sql);
                            }
                        }
                    }
                    else
                    {
                        // With charging on but zongzhongshoufei not "1", this branch prints the
                        // "mao" slip.
                        Form1denglu.main.maopibangfei = "mao";
                        dayin();
                        data(sql);
                    }
                        
                    }
                    else
                    {
                        // With charging "0", maopibangfei is left at whatever value it already had
                        // before printing.
                        dayin();
                        data(sql);
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Returns the index of the first ASCII space, or -1 when there is none. Callers pass the
        /// result straight to Substring, so a value without a space throws there.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");//半角

        }
        /// <summary>
        /// Copies the selected record, keyed by the value in column 0, from chengzhong into a new
        /// ReportInfo. It converts units, rebuilds the printed number, blanks zero values, and then
        /// writes every value over the local emp table. Each caller in this class runs it just
        /// before opening a print or preview form, and zhixingjie then reads emp back.
        /// </summary>
        private void tianchong()
        {
            
            try
            {
                string s = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                // Publishes the record number on the shared form so that the print and preview
                // forms opened next can find it.
                Form1denglu.main.dangqianliushui = s;
                // Builds the photo folder path from the part of the number before its first space;
                // for example, "A 0012" gives ...\zhuapai\A\A 0012. A number with no space makes
                // Substring throw, and the outer catch ends the method before emp is written.
                Form1denglu.main.a4lujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + s.Substring(0, this.kongge(s)) + "\\" + s;
                // A local ReportInfo, separate from the field of the same name, so each call
                // starts from default values.
                ReportInfo t = new ReportInfo();

                // The number is quoted with zhuanyi. If several rows share the number, the loop
                // leaves t holding the values of the last row read.
                string sql = "select * from chengzhong where liushuihao='" + zhuanyi(s) + "' ";
                try
                {
                    DataTable dtInfoc1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);



                    foreach (DataRow dr in dtInfoc1.Rows)
                    {


                        t.liushuihao = dr["liushuihao"].ToString();
                        // With style "0", only the part from the first space onward is kept, space
                        // included, and the "No:" label goes to the short slot. Other styles keep
                        // the full number and use the long slot.
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            t.liushuihao = t.liushuihao.Substring(kongge(t.liushuihao));
                            t.noduan = "No:";
                            t.nochang = "";
                        }
                        else
                        {
                            t.noduan = "";
                            t.nochang = "No:";
                        }
                        t.chehao = dr["chehao"].ToString();
                        t.pinming = dr["pinming"].ToString();
                        t.danwei = dr["danwei"].ToString();

                        // In tonne mode each weight is divided by 1000 and printed with default
                        // formatting; for example, 12340 becomes "12.34". An empty or non-numeric
                        // cell throws, which ends the copy of this row, but the later blanking and
                        // the emp update still run with whatever was filled so far.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            t.maozhong = dr["maozhong"].ToString();

                            t.pizhong = dr["pizhong"].ToString();

                            t.jingzhong = dr["jingzhong"].ToString();
                        }
                        else
                        {
                            t.maozhong = ((double.Parse(dr["maozhong"].ToString()) / 1000)).ToString();

                            t.pizhong = ((double.Parse(dr["pizhong"].ToString()) / 1000)).ToString();

                            t.jingzhong = ((double.Parse(dr["jingzhong"].ToString()) / 1000)).ToString();
                        }

                        t.mzsb = dr["maozhongsibang"].ToString();
                        t.pzsb = dr["pizhongsibang"].ToString();
                        // The three timestamps are normalized to the yyyy-MM-dd HH:mm:ss form. An
                        // unparsable time ends the row copy in the same way as a bad weight.
                        t.mzsj = DateTime.Parse(dr["maozhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        t.pzsj = DateTime.Parse(dr["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        t.riqi = DateTime.Parse(dr["riqi"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        t.zhefangxishu = dr["zhefangxishu"].ToString();
                        t.fangliang = dr["fangliang"].ToString();
                        t.jine = dr["feiyong"].ToString();
                        t.wancheng = dr["wancheng"].ToString();
                        t.zhongliang = dr["zhongliang"].ToString();
                        t.lingkoupinming = dr["lingkoupinming"].ToString();
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            t.shijikouliang = dr["shijikouliang"].ToString();
                            t.shurukouliang = dr["lingkou"].ToString();
                            t.lingkou2 = dr["lingkou2"].ToString();
                            t.shizhong = dr["shizhong"].ToString();
                        }
                        else
                        {
                            t.shijikouliang = ((double.Parse(dr["shijikouliang"].ToString())) / 1000).ToString();

                            // In tonne mode the typed deduction is divided by 1000 only when
                            // gongshikouzhong is the add option, and lingkou2 only when wulianxiao
                            // is the weight option. In the other cases both stay as stored,
                            // matching the percent header that data gives column 26.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                t.shurukouliang = ((double.Parse(dr["lingkou"].ToString()) / 1000)).ToString();
                            }
                            else
                            {
                                t.shurukouliang = dr["lingkou"].ToString();
                            }
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                t.lingkou2 = ((double.Parse(dr["lingkou2"].ToString()) / 1000)).ToString();
                            }
                            else
                            {
                                t.lingkou2 = dr["lingkou2"].ToString();
                            }
                            t.shizhong = ((double.Parse(dr["shizhong"].ToString())) / 1000).ToString();
                        }
                        t.danjia = dr["danjia"].ToString();
                        t.bei1 = dr["bei1"].ToString();
                        t.yingshoujine = dr["feiyong2"].ToString();
                        t.bei2 = dr["bei2"].ToString();
                        t.guige = dr["guige"].ToString();
                        t.jinedaxie = dr["jinedaxie"].ToString();
                        t.qitafei = dr["qitafei"].ToString();
                        // erpdouble holds the previous print count, and the slip shows one more;
                        // for example, "2" gives 3. A blank or non-numeric value falls back to 1
                        // for both fields.
                        try
                        {
                            t.dayincici = dr["erpdouble"].ToString();
                            t.dayincishu = (double.Parse(t.dayincici) + 1).ToString();
                        }
                        catch
                        {
                            t.dayincici = "1";
                            t.dayincishu = "1";
                        }
                        t.leijicheci = dr["leijicheci"].ToString();
                        t.leijifang = dr["leijifang"].ToString();

                        if (Form1denglu.main.kgdun == "kg")
                        {
                            t.leijizhong = dr["leijizhong"].ToString();
                        }
                        else
                        {
                            t.leijizhong = (Convert.ToDouble(dr["leijizhong"]) / 1000).ToString();
                        }


                        t.leijijine = dr["leijijine"].ToString();
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            t.yuanfa = dr["yuanfa"].ToString();
                            t.sunhao = dr["sunhao"].ToString();
                            t.liuliang = dr["liuliang"].ToString();                           
                            t.liusunhao = dr["liusunhao"].ToString();
                        }
                        else
                        {
                            t.yuanfa = ((double.Parse(dr["yuanfa"].ToString())) / 1000).ToString();
                            t.sunhao = ((double.Parse(dr["sunhao"].ToString())) / 1000).ToString();

                            t.liuliang = (Convert.ToDouble(dr["liuliang"]) / 1000).ToString();
                            t.liusunhao = (Convert.ToDouble(dr["liusunhao"]) / 1000).ToString();
                        }


                        t.bei3 = dr["bei3"].ToString();
                        t.bei4 = dr["bei4"].ToString();
                        t.bei5 = dr["bei5"].ToString();

                        t.yichangxinxi = dr["yichangxinxi"].ToString();
                        t.diqu = dr["diqu"].ToString();
                        t.quhao = dr["quhao"].ToString();
                        t.gongsi = dr["gongsi"].ToString();
                        t.zidingliushui = dr["zidingliushui"].ToString();
                        t.leixing = dr["leixing"].ToString();
                        t.bei6 = dr["bei6"].ToString();
                        t.bei7 = dr["bei7"].ToString();
                        t.jiesuan = dr["jiesuan"].ToString();
                        t.jiesuanriqi = dr["jiesuanriqi"].ToString();
                        t.jiesuanbeizhu = dr["jiesuanbeizhu"].ToString();
                        t.jinxiaoliushui = dr["jinxiaoliushui"].ToString();
                        t.hetongyue = dr["shuifenkouzhong"].ToString();
                        t.yunfeidanjia = dr["yunfeidanjia"].ToString();
                        t.yingjieyunfei = dr["yingjieyunfei"].ToString();
                        t.yunfeijine = dr["yunfeijine"].ToString();
                        t.kouyunfei = dr["kouyunfei"].ToString();
                        t.kouhuokuan = dr["kouhuokuan"].ToString();
                        t.shijiliushui = dr["shijiliushui"].ToString();
                        // Read in their own try, so a table without these columns still prints. A
                        // stored "0" in an attachment, flow or impurity field becomes a single
                        // space, so the slip shows a blank.
                        try
                        {
                            t.fujian1 = dr["fujian1"].ToString();
                            t.fujian2 = dr["fujian2"].ToString();
                            t.fujian3 = dr["fujian3"].ToString();
                            t.fujian4 = dr["fujian4"].ToString();
                            t.fujian5 = dr["fujian5"].ToString();
                            t.fujian6 = dr["fujian6"].ToString();

                            if (t.fujian1 == "0")
                            {
                                t.fujian1 = " ";
                            }
                            if (t.fujian2 == "0")
                            {
                                t.fujian2 = " ";
                            }
                            if (t.fujian3 == "0")
                            {
                                t.fujian3 = " ";
                            }
                            if (t.fujian4 == "0")
                            {
                                t.fujian4 = " ";
                            }
                            if (t.fujian5 == "0")
                            {
                                t.fujian5 = " ";
                            }
                            if (t.fujian6 == "0")
                            {
                                t.fujian6 = " ";
                            }
                            if(t.liuliang=="0")
                            {
                                t.liuliang=" ";
                            }
                            if (t.liusunhao == "0")
                            {
                                t.liusunhao = " ";
                            }

                        }
                        catch
                        {
                        }
                        t.fajian1 = dr["fajian1"].ToString();
                        t.fajian2 = dr["fajian2"].ToString();
                        t.fajian3 = dr["fajian3"].ToString();
                        t.fajian4 = dr["fajian4"].ToString();
                        t.beiyongjine = dr["beiyongjine"].ToString();
                        t.tebieshu1 = dr["tebieshu1"].ToString();
                        t.tebieshu2 = dr["tebieshu2"].ToString();
                        t.baoguanyijian = dr["baoguanyijian"].ToString();
                        t.fuhe = dr["fuhe"].ToString();
                        t.cangguan = dr["cangguan"].ToString();

                        try
                        {
                            // In its own try: with erhao "44" and a stored prepaid batch number
                            // longer than two characters, the price, both amounts and the amount
                            // in words are cleared, so the slip shows no money.
                            if (dr["yucunliushui"].ToString().Length > 2 && Form1denglu.main.erhao == "44")
                            {
                                t.yingshoujine = "0";
                                t.danjia = "0";
                                t.jine = "0";
                                t.jinedaxie = " ";
                            }
                            t.tiaoma = dr["tiaoma"].ToString();
                            // When barcodes are on and the stored code is "0", a code is built
                            // from the prefix, today's yyMMdd, the suffix, and the part of the
                            // number after its first space with " 0" removed. For example, number
                            // "A 0012" gives the tail "012".
                            if (Form1denglu.main.qiyongtiaoma == "1" && t.tiaoma == "0")
                            {
                                string tiaomajkljk = t.liushuihao.Substring(kongge(t.liushuihao));                                
                                    tiaomajkljk = tiaomajkljk.Replace(" 0", "");                                
                                t.tiaoma = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + tiaomajkljk.Trim();
                            }
                        }
                        catch { }



                        // With suodingmaopi "1", the printed number is rebuilt from the day count.
                        // Style "1" gives the first 10 characters of riqi plus the count padded to
                        // 4, so count 7 gives "... 0007". Style "3" strips dashes and " 00" from
                        // the stored number and appends " #007". Any other style prints "0007".
                        // Unfinished records, where wancheng is not "1", print dashes in place of
                        // the count.
                        if (Form1denglu.main.suodingmaopi == "1")
                        {
                            if (t.wancheng == "1")
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    t.liushuihao = t.riqi.Substring(0, 10) + " " + t.leijicheci.ToString().PadLeft(4, '0');
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    t.liushuihao = dr["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #" + t.leijicheci.ToString().PadLeft(3, '0');                                    
                                }
                                else
                                {
                                    t.liushuihao = t.leijicheci.ToString().PadLeft(4, '0');
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    t.liushuihao = t.riqi.Substring(0, 10) + " ----";
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    t.liushuihao = dr["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #---";
                                }
                                else
                                {
                                    t.liushuihao = "----";
                                }
                            }
                        }
                        else
                        {
                            // Otherwise, for any rule except riqi, the user-set number replaces
                            // the stored one, cut at its first space for style "0". The chazhang
                            // rule then overrides both with the tebiewenzi column.
                            if (Form1denglu.main.liushuiguize != "riqi")
                            {
                               t.liushuihao = t.zidingliushui;
                               if (Form1denglu.main.liushuiyangshi == "0")
                               {
                                   t.liushuihao = t.liushuihao.Substring(kongge(t.liushuihao));
                               }
                            }
                               if (Form1denglu.main.liushuiguize == "chazhang")
                               {
                                   t.liushuihao = dr["tebiewenzi"].ToString();
                               }
                        }
                        // The completion flag is published on the shared form, so the print code
                        // can choose its layout for finished or unfinished records.
                        Form1denglu.main.taoda = t.wancheng;

                        // The weight in words is made only for finished records. It uses the net
                        // weight when both deduction features are "0", and the after-deduction
                        // weight otherwise. This must run before the blanking below, because a
                        // blanked " " would fail double.Parse.
                        if (t.wancheng == "1")
                        {

                            if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")
                            {
                                t.daxie = Daxie.daxie(double.Parse(t.jingzhong));

                            }
                            else
                            {
                                t.daxie = Daxie.daxie(double.Parse(t.shizhong));
                            }
                        }
                        // The later of the two weighing times becomes the exit time and the
                        // earlier one the entry time. Equal times make the gross time the entry.
                        // An unparsable time leaves both empty.
                        try
                        {
                            DateTime maoz = DateTime.Parse(t.mzsj);
                            DateTime pizz = DateTime.Parse(t.pzsj);
                            if (maoz > pizz)
                            {
                                t.chuchangshijian = t.mzsj;
                                t.ruchangshijian = t.pzsj;
                            }
                            else
                            {
                                t.chuchangshijian = t.pzsj;
                                t.ruchangshijian = t.mzsj;
                            }
                        }
                        catch { }
                    }
                }
                catch
                {
                }
                // Any field that is still exactly "0" is replaced with a single space so the slip
                // leaves it blank. Values such as "0.0" are not matched. Blanking the net weight
                // or an amount also blanks the words that go with it.
                try
                {
                    if (t.yunfeidanjia == "0")
                    {
                        t.yunfeidanjia = " ";
                    }
                    if (t.zhefangxishu == "0")
                    {
                        t.zhefangxishu = " ";
                    }
                    if (t.yunfeijine == "0")
                    {
                        t.yunfeijine = " ";
                        t.yunfeidaxie = " ";
                    }
                    else
                    {
                        // Freight in words is made only for a non-zero amount, by passing the text
                        // value to JinDaxie.ConvertSum.
                        t.yunfeidaxie = JinDaxie.ConvertSum(t.yunfeijine);
                    }
                    if (t.yuanfa == "0")
                    {
                        t.yuanfa = " ";
                    }
                    if (t.qitafei == "0")
                    {
                        t.qitafei = " ";
                    }
                    if (t.sunhao == "0")
                    {
                        t.sunhao = " ";
                    }
                    if (t.danjia == "0")
                    {
                        t.danjia = " ";
                    }
                    if (t.jine == "0")
                    {
                        t.jine = " ";
                        t.jinedaxie = " ";
                    }
                    if (t.maozhong == "0")
                    {
                        t.maozhong = " ";
                    }
                    if (t.pizhong == "0")
                    {
                        t.pizhong = " ";
                    }
                    if (t.jingzhong == "0")
                    {
                        t.jingzhong = " ";
                        t.daxie = " ";
                    }
                    if (t.shizhong == "0")
                    {
                        t.shizhong = " ";
                    }
                    if (t.shijikouliang == "0")
                    {
                        t.shijikouliang = " ";
                    }
                    if (t.lingkou2 == "0")
                    {
                        t.lingkou2 = " ";
                    }
                    if (t.shurukouliang == "0")
                    {
                        t.shurukouliang = " ";
                    }

                    if (t.kouhuokuan == "0")
                    {
                        t.kouhuokuan = " ";
                    }
                    if (t.shurukouliang == "0")
                    {
                        t.shurukouliang = " ";
                    }
                    if (t.shijikouliang == "0")
                    {
                        t.shijikouliang = " ";
                    }

                    if (t.fangliang == "0")
                    {
                        t.fangliang = " ";
                    }
                    if (t.yingshoujine == "0")
                    {
                        t.yingshoujine = " ";
                    }
                    if (t.yingjieyunfei == "0")
                    {
                        t.yingjieyunfei = " ";
                    }
                    if (t.kouyunfei == "0")
                    {
                        t.kouyunfei = " ";
                    }
                    if (t.fajian1 == "0")
                    {
                        t.fajian1 = " ";
                    }
                    if (t.fajian2 == "0")
                    {
                        t.fajian2 = " ";
                    }
                    if (t.hetongyue == "0")
                    {
                        t.hetongyue = " ";
                    }

                }
                catch
                {
                }

                {
                    // This UPDATE has no WHERE clause, so every row of emp in the local database
                    // (strDSNbendi) takes the selected record's values. Captions and print texts
                    // from the shared settings are copied in as well. Each value goes through
                    // zhuanyi before it is concatenated.
                    string mmmm;
                    try
                    {
                        mmmm = "UPDATE emp SET "
                               + "qitafei='" + zhuanyi(t.qitafei) + "'"
                               + ",liuliang='" + zhuanyi(t.liuliang) + "'"
                               + ",liusunhao ='" + zhuanyi(t.liusunhao) + "'"
                               + ",beiyongjine='" + zhuanyi(t.beiyongjine) + "'"
                               + ",tebieshu1='" + zhuanyi(t.tebieshu1) + "'"
                               + ",tebieshu2='" + zhuanyi(t.tebieshu2) + "'"
                               + ",rengongname='" + zhuanyi(Form1denglu.main.rengongname) + "'"
                               + ",fuhe='" + zhuanyi(t.fuhe) + "'"
                               + ",cangguan='" + zhuanyi(t.cangguan) + "'"
                               + ",noduan='" + zhuanyi(t.noduan) + "'"
                               + ",nochang = '" + zhuanyi(t.nochang) + "'"
                               + ",lingkou2='" + zhuanyi(t.lingkou2) + "'"
                               + ",ruchangshijian='" + zhuanyi(t.ruchangshijian) + "'"
                               + ",chuchangshijian='" + zhuanyi(t.chuchangshijian) + "'"
                               + ",jinedaxie='" + zhuanyi(t.jinedaxie) + "'"
                               + ",chehao='" + zhuanyi(t.chehao) + "'"
                               + ",danwei='" + zhuanyi(t.danwei) + "'"
                               + ",pizhong='" + zhuanyi(t.pizhong) + "'"
                               + ",pizhongsibang='" + zhuanyi(t.pzsb) + "'"
                               + ",pizhongshijian='" + zhuanyi(t.pzsj) + "'"
                               + ",riqi='" + zhuanyi(t.riqi) + "'"
                               + ",pinming='" + zhuanyi(t.pinming) + "'"
                               + ",liushuihao='" + zhuanyi(t.liushuihao) + "'"
                               + ",daxie='" + zhuanyi(t.daxie) + "'"
                               + ",maozhong= '" + zhuanyi(t.maozhong) + "'"
                               + ",maozhongshijian='" + zhuanyi(t.mzsj) + "'"
                               + ",maozhongsibang='" + zhuanyi(t.mzsb) + "'"
                               + ",jingzhong='" + zhuanyi(t.jingzhong) + "'"
                               + ",shizhong='" + zhuanyi(t.shizhong) + "'"
                               + ",feiyong='" + zhuanyi(t.jine) + "'"
                               + ", feiyong2='" + zhuanyi(t.yingshoujine) + "'"
                               + ",danjia='" + zhuanyi(t.danjia) + "'"
                               + ",bei1='" + zhuanyi(t.bei1) + "'"
                               + ",bei2='" + zhuanyi(t.bei2) + "'"
                               + ",guige='" + zhuanyi(t.guige) + "'"
                               + ",lingkou='" + zhuanyi(t.shurukouliang) + "'"
                               + ",shijikouliang='" + zhuanyi(t.shijikouliang) + "'"
                               + ",lingkoupinming='" + zhuanyi(t.lingkoupinming) + "'"
                               + ",";
                        // A plate text containing 牛 sets the spec caption to the fixed text 数量.
                        // Every other record takes the configured spec caption.
                        if (t.chehao.Contains("牛"))
                        {
                            mmmm += "guigename = '数量',";
                        }
                        else
                        {
                            mmmm += "guigename='" + zhuanyi(Form1denglu.main.guigename) + "',";
                        }
                        mmmm += "bangfeiname='" + zhuanyi(Form1denglu.main.bangfeiname) + "'"
                                + ",danweiname='" + zhuanyi(Form1denglu.main.danweiname) + "'"
                                + ",dianhua='" + zhuanyi(Form1denglu.main.dianhua) + "'"
                                + ",dibuwenzi='" + zhuanyi(Form1denglu.main.dibuwenzi) + "'"
                                + ",jianbang='" + zhuanyi(Form1denglu.main.jianbang) + "'"
                                + ",baoguan='" + zhuanyi(Form1denglu.main.baoguan) + "'"
                                + ",siji='" + zhuanyi(Form1denglu.main.siji) + "'"
                                + ",yilian='" + zhuanyi(Form1denglu.main.yilian) + "'"
                                + ",erlian='" + zhuanyi(Form1denglu.main.erlian) + "'"
                                + ",sanlian='" + zhuanyi(Form1denglu.main.sanlian) + "'"
                                + ",silian='" + zhuanyi(Form1denglu.main.silian) + "'"
                                + ",wulian='" + zhuanyi(Form1denglu.main.wulian) + "'"
                                + ",";
                        mmmm += "fujian1='" + zhuanyi(t.fujian1) + "'"
                                + ",fujian2='" + zhuanyi(t.fujian2) + "'"
                                + ", fujian3='" + zhuanyi(t.fujian3) + "'"
                                + ",fujian4='" + zhuanyi(t.fujian4) + "'"
                                + ",fujian5='" + zhuanyi(t.fujian5) + "'"
                                + ",fujian6='" + zhuanyi(t.fujian6) + "'"
                                + ",fajian1='" + zhuanyi(t.fajian1) + "'"
                                + ",fajian2='" + zhuanyi(t.fajian2) + "'"
                                + ",fajian3='" + zhuanyi(t.fajian3) + "'"
                                + ",fajian4='" + zhuanyi(t.fajian4) + "'"
                                + ",baoguanyijian='" + zhuanyi(t.baoguanyijian) + "'"
                                + ",";
                        mmmm += "shijiliushui='" + zhuanyi(t.shijiliushui) + "'"
                                + ",jinxiaoliushui = '" + zhuanyi(t.jinxiaoliushui) + "'"
                                + ",";
                        mmmm += "bei3 = '" + zhuanyi(t.bei3) + "'"
                                + ",bei4 = '" + zhuanyi(t.bei4) + "'"
                                + ",bei5 = '" + zhuanyi(t.bei5) + "'"
                                + ",hetongyue='" + zhuanyi(t.hetongyue) + "'"
                                + ",jiesuanriqi='" + zhuanyi(t.jiesuanriqi) + "'"
                                + ",jiesuanbeizhu='" + zhuanyi(t.jiesuanbeizhu) + "'"
                                + ",jiesuan='" + zhuanyi(t.jiesuan) + "'"
                                + ",leixing='" + zhuanyi(t.leixing) + "'"
                                + ",yunfeidanjia='" + zhuanyi(t.yunfeidanjia) + "'"
                                + ",yunfeidaxie='" + zhuanyi(t.yunfeidaxie) + "'"
                                + ",kouhuokuan= '" + zhuanyi(t.kouhuokuan) + "'"
                                + ",kouyunfei = '" + zhuanyi(t.kouyunfei) + "'"
                                + ",yunfeijine = '" + zhuanyi(t.yunfeijine) + "'"
                                + ",yingjieyunfei = '" + zhuanyi(t.yingjieyunfei) + "'"
                                + ",bei6 = '" + zhuanyi(t.bei6) + "'"
                                + ",bei7 = '" + zhuanyi(t.bei7) + "'"
                                + ",";
                        mmmm += "diqu = '" + zhuanyi(t.diqu) + "'"
                                + ",quhao = '" + zhuanyi(t.quhao) + "'"
                                + ", gongsi= '" + zhuanyi(t.gongsi) + "'"
                                + ",yichangxinxi = '" + zhuanyi(t.yichangxinxi) + "'"
                                + ",yuanfa = '" + zhuanyi(t.yuanfa) + "'"
                                + ",sunhao = '" + zhuanyi(t.sunhao) + "'"
                                + ",leijicheci ='" + zhuanyi(t.leijicheci) + "'"
                                + ", leijifang ='" + zhuanyi(t.leijifang) + "'"
                                + ",leijizhong ='" + zhuanyi(t.leijizhong) + "'"
                                + ",leijijine ='" + zhuanyi(t.leijijine) + "'"
                                + ",zhefangxishu='" + zhuanyi(t.zhefangxishu) + "'"
                                + ",fangliang='" + zhuanyi(t.fangliang) + "'"
                                + ",dayincishu='" + zhuanyi(t.dayincishu) + "'"
                                + ",";
                        mmmm += "tiaoma='" + zhuanyi(t.tiaoma) + "'"
                                + ",kgdun = '"+zhuanyi(Form1denglu.main.kgdun)+"'"
                                + "";
                        // A failure here is swallowed, and emp keeps the values of the record that
                        // was written before.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, mmmm);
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

        /// <summary>
        /// Copies the record into emp, then asks yulan.dayin to print it with the default slip, the
        /// record number from column 0, and the print count from column 41. Any exception,
        /// including one raised during printing, shows the no-valid-record message.
        /// </summary>
        private void dayin()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    tianchong();
                    yulan.dayin(Form1denglu.main.morenbangdan, dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[41, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());

                }
            }
            catch
            {
                MessageBox.Show("无有效的的记录可供 选择-打印！");
            }

        }

        /// <summary>
        /// Voids the selected record after the user confirms. It sets the state to voided, wancheng
        /// to "4" and the void time to now, tags an uploaded record, reloads the grid, refreshes
        /// the main form, and asks the main form to resend when the grid showed the record as
        /// uploaded. An empty qingkuang is replaced by a default dialog caption.
        /// </summary>
        private void zuozuofei(string qingkuang)
        {
            if (qingkuang.Length == 0)
            {
                qingkuang = "管理员可以彻底删除或恢复本记录";
            }
            try
            {



                // Does nothing unless a query has been run (sql is not empty) and the grid has at
                // least one row.
                if (sql.Length != 0 && dgvInfo.Rows.Count != 0)
                {
                    // The dialog names the record by column 8, the plate column; nothing is
                    // changed unless the user answers Yes.
                    if (DialogResult.Yes == MessageBox.Show("您确定要作废【" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() + "】这条记录吗？",qingkuang, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        try
                        {

                            string id = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                            // The void time uses the local clock in yyyy-MM-dd HH:mm:ss form; the
                            // state texts 已作废 and wancheng "4" mark a voided record.
                            string mmm = "UPDATE chengzhong set zhuangtai='已作废',wancheng='4',zuofeishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                            string sating = "";

                            try
                            {
                                // The upload state is read again from the database, and only when
                                // remote linking is "1". If that state contains 已上传, the same
                                // UPDATE tags the record as 已上传又作废.
                                if (Form1denglu.main.qiyongyuancheng == "1")
                                {
                                    string dhdjjll = "select shangchuan from chengzhong where liushuihao='" + zhuanyi(id) + "' ";
                                    DataTable pppppp2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dhdjjll);
                                    foreach (DataRow drs in pppppp2.Rows)
                                    {
                                        sating = drs["shangchuan"].ToString();
                                    }
                                }
                            }
                            catch { }
                            if(sating.Contains("已上传"))
                            {
                                mmm += ",shangchuan='已上传又作废' ";
                            }
                            
                            mmm += " where liushuihao='" + zhuanyi(id) + "' ";
                            // The date and the grid's upload state are read before data(sql)
                            // rebinds the grid, because after the reload the current row may point
                            // at a different record.
                            string riqi = dgvInfo[2, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                            string shangchuan = dgvInfo[52, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, mmm);
                            data(sql);
                           

                            // riqi holds yyyy-MM-dd text, so today's yy-MM-dd appears inside it
                            // for a record from today. For other records main.data runs with
                            // leijishua set, and the flag is cleared right afterwards.
                            if (riqi.Contains(DateTime.Now.ToString("yy-MM-dd")))
                            {
                                Form1denglu.main.data();
                            }
                            else
                            {
                                Form1denglu.main.leijishua = true;
                                Form1denglu.main.data();
                                Form1denglu.main.leijishua = false;
                            }
                            MessageBox.Show("作废成功！该流水号不可继续使用!");
                            // Uses the upload state read from the grid before the reload.
                            // feibiaozhi must be set before shangchuangaifeicun is called.
                            if (shangchuan == "已上传")
                            {
                                Form1denglu.main.feibiaozhi = true;
                                Form1denglu.main.shangchuangaifeicun();
                            }

                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Entry point for voiding. Without prepaid money or tonnage it simply voids. With either
        /// feature on, it returns the record's fee or weight to the customer's balance when the
        /// record belongs to that customer's active batch. pibaocun and maobaocun are set on the
        /// shared form before any branch.
        /// </summary>
        private void shanshanchu()
        {

            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    Form1denglu.main.pibaocun = true;
                    Form1denglu.main.maobaocun = true;
                    string yucuntiaojian = "";
                    if (Form1denglu.main.qiyongyucunkuan != "1" && Form1denglu.main.qiyongyucundun != "1")
                    {
                        zuozuofei("");
                    }
                    else if (dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains("已"))// 已结帐
                    {


                        // A record whose finance column contains 已 is voided without any refund;
                        // the dialog caption says that the money cannot be returned.
                        zuozuofei("作废！" + dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 数据！款项不能退回原客户！");


                    }
                    else if (double.Parse(dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0 || dgvInfo[50, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "1")//只有秤重完成之后的 才允许 恢复 款项
                    {

                                // Reached when the after-deduction weight in column 27 is positive
                                // or column 50 is "1". A non-numeric column 27 throws in the
                                // condition above, and the outer catch ends the void silently.
                                int NoFind = 0;

                                try
                                {
                                    // A customer, taken from column 10, with no prepaid row at all
                                    // is voided without any refund.
                                    string query = "select count(*) from yucunkuan where danwei='" + zhuanyi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";

                                    NoFind = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, query).ToString());


                                    if (NoFind > 0)
                                    {
                                        double yukuan = 0;

                                        double Ydun = 0;
                                        string Yucunliushui = "0";


                                            // Only a row marked 正在执行 counts. With prepaid tonnage,
                                            // the product in column 9 must match as well. If
                                            // several rows match, the last one read supplies the
                                            // balance and the batch number.
                                            yucuntiaojian = "select yukuan,yudun,yucunliushui from yucunkuan where danwei ='" + zhuanyi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and biaozhi='正在执行' ";

                                          if (Form1denglu.main.qiyongyucundun == "1")
                                           {
                                           yucuntiaojian += " and pinming = '" + zhuanyi(dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                                           }
                                        

                                        DataTable dtInfo1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yucuntiaojian);
                                        foreach (DataRow dr in dtInfo1.Rows)
                                        {
                                            yukuan = double.Parse(dr["yukuan"].ToString());

                                            Ydun = double.Parse(dr["yudun"].ToString());

                                            Yucunliushui = dr["yucunliushui"].ToString();
                                        }
                                        // The refund happens only when the record's batch in
                                        // hidden column 51 equals the active batch. Otherwise a
                                        // warning explains that the batch is closed, and nothing
                                        // is voided.
                                        if (Yucunliushui == dgvInfo[51, dgvInfo.CurrentCell.RowIndex].Value.ToString())
                                        {

                                            // New money balance = current balance + the record's
                                            // fee in column 22; for example, 500 + 30 = 530. New
                                            // tonnage = current tonnes + column 27, divided by
                                            // 1000 in kg mode; for example, 10 t + 2500 kg = 12.5
                                            // t.
                                            double tiransyu = yukuan + double.Parse(dgvInfo[22, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                            double tiransd = 0;
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                tiransd = Ydun + double.Parse(dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString()) / 1000;
                                            }
                                            else
                                            {
                                                tiransd = Ydun + double.Parse(dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                            }

                                            string biaoqian = "";
                                            string biaoqian2 = "";

                                            if (Form1denglu.main.qiyongyucunkuan == "1")
                                            {
                                                biaoqian = "作废后将把本次收费返还到客户余款中! 作废后客户余款为:" + tiransyu.ToString() + "元  您确定要作废么?";
                                                biaoqian2 = dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 本次收费:" + dgvInfo[22, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "元  当前余款:" + yukuan.ToString() + "元";
                                            }
                                            else if (Form1denglu.main.qiyongyucundun == "1")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    // Formatting with f2 and then removing ".00" prints
                                                    // whole tonnages without decimals: 12 becomes "12",
                                                    // while 12.5 stays "12.50".
                                                    biaoqian = "作废后将把本次重量返还到客户存储中! 作废后 客户将剩余:" + tiransd.ToString("f2").Replace(".00", "") + "吨  您确定要作废么?";
                                                    biaoqian2 = dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 本次扣除:" + (double.Parse(dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString()) / 1000) + "吨  当前余吨:" + Ydun.ToString() + "吨";
                                                }
                                                else
                                                {
                                                    biaoqian = "作废后将把本次重量返还到存储中! 作废后 客户将剩余:" + tiransd.ToString("f2").Replace(".00", "") + "吨  您确定要作废么?";
                                                    biaoqian2 = dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 本次扣除:" + dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "吨 当前余吨:" + Ydun.ToString() + "吨";
                                                }
                                            }
                                            try
                                            {
                                            // The void and the refund run only when the user
                                            // answers Yes. The caption carries the customer, this
                                            // record's charge and the current balance.
                                            if (DialogResult.Yes == MessageBox.Show(biaoqian, " 一旦作废！将不允许再恢复！ "+biaoqian2, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {



                                                string id = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();

                                                string mmm = "UPDATE chengzhong set zhuangtai='已作废',wancheng='4',zuofeishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                                                string sating = "";
                                                try
                                                {
                                                    if (Form1denglu.main.qiyongyuancheng == "1")
                                                    {
                                                        string dhdjjll = "select shangchuan from chengzhong where liushuihao='" + zhuanyi(id) + "' ";
                                                        DataTable pppppp2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dhdjjll);
                                                        foreach (DataRow drs in pppppp2.Rows)
                                                        {
                                                            sating = drs["shangchuan"].ToString();
                                                        }
                                                    }
                                                }
                                                catch { }
                                                if (sating.Contains("已上传"))
                                                {
                                                    mmm += ",shangchuan='已上传又作废' ";
                                                }
                                                mmm += " where liushuihao='" + zhuanyi(id) + "' ";


                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, mmm);



                                                string querya = "";
                                                string querysW = "";

                                                // Prepaid money writes the new balance to both the
                                                // active prepaid row and the customer table. Prepaid
                                                // tonnage updates only the active prepaid row of the
                                                // same batch.
                                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                                {
                                                    querya = "UPDATE yucunkuan set yukuan = '" + tiransyu + "' where danwei='" + zhuanyi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'" + "and biaozhi= '正在执行'";
                                                    querysW = "UPDATE danwei set yukuan = '" + tiransyu + "' where danweiname='" + zhuanyi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";

                                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, querya);
                                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, querysW);
                                                }
                                                else if (Form1denglu.main.qiyongyucundun == "1")
                                                {
                                                    querya = "UPDATE yucunkuan set yudun = '" + tiransd.ToString("f2").Replace(".00", "") + "' where danwei='" + zhuanyi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and biaozhi= '正在执行' and yucunliushui='" + zhuanyi(Yucunliushui) + "'";

                                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, querya);
                                                }

                                                // The customer name and the grid's upload state are
                                                // read before data(sql) rebinds the grid, because
                                                // the success messages below still use the current
                                                // row.
                                                string danwez = dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                                                if (dgvInfo[52, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() == "已上传")
                                                {
                                                    Form1denglu.main.feibiaozhi = true;
                                                    Form1denglu.main.shangchuangaifeicun();
                                                }

                                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                                    MessageBox.Show("本次过磅扣除收费返到客户余款中! " + danwez + " 余款:" + tiransyu.ToString() + "元", "作废成功!");
                                                else if (Form1denglu.main.qiyongyucundun == "1")
                                                    MessageBox.Show("本次过磅扣除重新返还到客户存储中! " + danwez + " 剩余:" + dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "   " + tiransd.ToString("f2").Replace(".00", "") + "吨", "作废成功!");

                                                // Reloads the grid only after the messages have read
                                                // the current row, then sets gaibiancunkuan on the
                                                // shared form.
                                                data(sql);
                                                Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                                            }
                                            }
                                            catch { }

                                        }
                                        else
                                        {
                                            MessageBox.Show("本单据所属 存储批次：" + dgvInfo[51, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 已结帐，且又存入了新款项，如不计后果 坚持要作废请按如下操作：管理员登陆软件--其它选项--删除数据 --2 查询后彻底删除数据", "作废失败！严重警告！作废此单据会引发统计混乱！后果很严重！");
                                        }


                                    }
                                    else
                                    {
                                        zuozuofei("");
                                    }

                                }
                                catch
                                {


                                }
                    }
                    else
                    {
                        // A record with zero after-deduction weight and column 50 not "1" is
                        // voided without touching any balance.
                        zuozuofei("");
                    }
                }
                else
                {
                    // Shown when the grid has no rows to void.
                    MessageBox.Show("没有内容了!");

                }
            }
            catch
            { }
        }



        /// <summary>
        /// Void button; the prepaid checks and the confirmation happen inside shanshanchu.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {//作废
            shanshanchu();
        }

        /// <summary>
        /// Deletes the export folder on drive D and then closes the form. A failed delete does not
        /// block the close.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                Form1denglu.main.DeleteFolder("D:\\地磅软件导出EXCEL");
            }
            catch { }
            try
            {
                Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Export button; all the column selection and the totals work happen in yuanlaidEXCEL.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            yuanlaidEXCEL();
        }

        /// <summary>
        /// Exports the current query to a spreadsheet. It reads the column switches from the local
        /// excelshezhi table, removes unwanted column expressions from the sql text by exact string
        /// replacement, runs the edited query, appends a totals row, writes the file, and opens it.
        /// </summary>
        private void yuanlaidEXCEL()
        {
            string guige = "";
            string yuanfa = "";
            string chehao = "";
            string pinming = "";
            string feiyong = "";
            string danjia = "";
            string bei1 = "";
            string bei2 = "";
            string bei3 = "";
            string bei4 = "";
            string bei5 = "";
            string bei6 = "";
            string bei7 = "";
            string maoshijian = "";
            string pishijian = "";
            string maozhong = "";
            string pizhong = "";
            string jingzhong = "";
            string zhuangtai = "";
            string daxie = "";
            string caiwujiesuan = "";
            string danwei = "";
            string jiesuanriqi = "";
            string jiesuanbeizhu = "";
            string hetongyue = "";
            string hetongyudun = "";
            string fangliang = "";
            string zhefangxishu = "";
            string mzsb = "";
            string pzsb = "";
            string leiji = "";
            string sunhao = "";
            string liushuihao = "";
            string kahao = "";
            string kou1 = "";
            string kou2 = "";
            string yunfeidanjia = "";
            string kouyunfei = "";
            string yunfeijine = "";
            string shizhong = "";
            string zongkouliang = "";

            // A switch keeps its column only when it is "1". If excelshezhi has several rows, the
            // last one wins. If the table cannot be read, every switch stays empty, which removes
            // every column that a switch governs.
            string mmm = "select * from excelshezhi";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, mmm);
                foreach (DataRow dr in dt.Rows)
                {
                    kouyunfei = dr["kouyunfei"].ToString();
                    bei1 = dr["bei1"].ToString();
                    guige = dr["guige"].ToString();
                    bei2 = dr["bei2"].ToString();
                    bei3 = dr["bei3"].ToString();
                    bei4 = dr["bei4"].ToString();
                    bei5 = dr["bei5"].ToString();
                    bei6 = dr["bei6"].ToString();
                    bei7 = dr["bei7"].ToString();
                    yunfeijine = dr["yunfeijine"].ToString();
                    yunfeidanjia = dr["yunfeidanjia"].ToString();
                    kahao = dr["kahao"].ToString();
                    liushuihao = dr["liushuihao"].ToString();
                    yuanfa = dr["yuanfa"].ToString();
                    kou1 = dr["kou1"].ToString();
                    kou2 = dr["kou2"].ToString();
                    sunhao = dr["sunhao"].ToString();
                    danjia = dr["danjia"].ToString();
                    chehao = dr["chehao"].ToString();
                    pinming = dr["pinming"].ToString();
                    danwei = dr["danwei"].ToString();
                    feiyong = dr["feiyong"].ToString();
                    maozhong = dr["maozhong"].ToString();
                    pizhong = dr["pizhong"].ToString();
                    jingzhong = dr["jingzhong"].ToString();
                    shizhong = dr["shizhong"].ToString();
                    maoshijian = dr["maozhongshijian"].ToString();
                    pishijian = dr["pizhongshijian"].ToString();
                    pzsb = dr["pizhongsibang"].ToString();
                    mzsb = dr["maozhongsibang"].ToString();
                    zhuangtai = dr["zhuangtai"].ToString();
                    daxie = dr["daxie"].ToString();
                    caiwujiesuan = dr["caiwujiesuan"].ToString();
                    jiesuanriqi = dr["jiesuanriqi"].ToString();
                    jiesuanbeizhu = dr["jiesuanbeizhu"].ToString();
                    hetongyue = dr["hetongyue"].ToString();
                    hetongyudun = dr["hetongyudun"].ToString();
                    fangliang = dr["fangliang"].ToString();
                    zhefangxishu = dr["zhefangxishu"].ToString();
                    leiji = dr["leiji"].ToString();
                    zongkouliang = dr["zongkouliang"].ToString();
                }
            }
            catch { }

            try
            {
                // The export needs a query result on screen; it checks the grid's rows, while the
                // export itself reruns sql.
                if (dgvInfo.Rows.Count <= 0)
                {
                    MessageBox.Show("请先点[查询]出记录结果后，方可导出到Excel");
                    return;
                }
                // Every removal below matches a fragment of the query text exactly, spacing and
                // captions included, so a fragment worded differently keeps its column. Captions
                // are rebuilt from the current settings, so a caption changed after the query was
                // built no longer matches.
                string exletongji1 = sql.Replace(",yucunliushui as 合同流水", "");
                if (Form1denglu.main.erliannei == "0" || Form1denglu.main.qiyongdanjia == "0")
                {
                    exletongji1 = exletongji1.Replace(",qitafei as 合计金额", "");
                }
                exletongji1 = exletongji1.Replace(",erpdouble", "");
                exletongji1 = exletongji1.Replace(",wancheng as 完成状态", "");
                exletongji1 = exletongji1.Replace(",yucunliushui", "");

                if (Form1denglu.main.qiyongkouyunfei == "0")
                {
                    exletongji1 = exletongji1.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname, "");
                    exletongji1 = exletongji1.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname, "");

                }
                else
                {
                    if (kouyunfei != "1")
                    {
                        exletongji1 = exletongji1.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname, "");
                    }
                }

                // Both the kg form and the /1000 tonne form of each weight expression are removed,
                // so the step works whichever of the two forms the text holds.
                if (maozhong != "1")
                {
                    exletongji1 = exletongji1.Replace(",maozhong  as " + Form1denglu.main.maozhongname + "", "");
                    exletongji1 = exletongji1.Replace(",maozhong/1000  as " + Form1denglu.main.maozhongname + "", "");
                }
                if (pizhong != "1")
                {
                    exletongji1 = exletongji1.Replace(",pizhong as " + Form1denglu.main.pizhongname + "", "");
                    exletongji1 = exletongji1.Replace(",pizhong/1000 as " + Form1denglu.main.pizhongname + "", "");
                }
                // The status column is also dropped when bei7jin is "11", matching the hidden
                // status column in the grid.
                if (zhuangtai != "1" || Form1denglu.main.bei7jin == "11")
                {
                    exletongji1 = exletongji1.Replace(",zhuangtai as 状态", "");
                }
                if (daxie != "1")
                {
                    exletongji1 = exletongji1.Replace(",daxie as  大写", "");
                }
                if (maoshijian != "1")
                {
                    exletongji1 = exletongji1.Replace(",maozhongshijian as " + Form1denglu.main.maoshijianname + "", "");
                }
                if (pishijian != "1")
                {
                    exletongji1 = exletongji1.Replace(",pizhongshijian as " + Form1denglu.main.pishijianname + "", "");
                }
                if (jingzhong != "1")
                {
                    exletongji1 = exletongji1.Replace(",jingzhong as " + Form1denglu.main.jingzhongname + "", "");
                    exletongji1 = exletongji1.Replace(",jingzhong/1000 as " + Form1denglu.main.jingzhongname + "", "");
                }
                if (chehao != "1")
                {
                    exletongji1 = exletongji1.Replace(",chehao as 车号", "");
                }
                if (mzsb != "1")
                {
                    exletongji1 = exletongji1.Replace(",maozhongsibang as  " + Form1denglu.main.maozhongsibangname + "", "");
                }
                if (pzsb != "1")
                {
                    exletongji1 = exletongji1.Replace(",pizhongsibang  as  " + Form1denglu.main.pizhongsibangname + "", "");
                }
                if (pinming != "1")
                {
                    exletongji1 = exletongji1.Replace(",pinming as " + Form1denglu.main.pinmingname + "", "");
                }
                if (danwei != "1")
                {
                    exletongji1 = exletongji1.Replace(",danwei as " + Form1denglu.main.danweiname + "", "");
                }


                // With neither prepaid feature on, the contract-balance column is dropped. With
                // prepaid money, the hetongyue switch decides. With prepaid tonnage, the alias is
                // first renamed to 合同余吨 and then the hetongyudun switch decides.
                if (Form1denglu.main.qiyongyucundun == "0" && Form1denglu.main.qiyongyucunkuan == "0")
                {
                    exletongji1 = exletongji1.Replace(",shuifenkouzhong as 合同余额", "");
                }
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    if (hetongyue != "1")
                    {
                        exletongji1 = exletongji1.Replace(",shuifenkouzhong as 合同余额", "");
                    }
                }
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    exletongji1 = exletongji1.Replace(",shuifenkouzhong as 合同余额", ",shuifenkouzhong as 合同余吨");
                    if (hetongyudun != "1")
                    {
                        exletongji1 = exletongji1.Replace(",shuifenkouzhong as 合同余吨", "");
                    }
                }


                // With freight off, all freight columns and the total-amount column are dropped.
                // With freight on, yunfeinei "1" drops the payable-freight and unit-freight
                // columns, and each switch decides the rest.
                if (Form1denglu.main.qiyongyunfei == "0")
                {
                    exletongji1 = exletongji1.Replace(",qitafei as 合计金额", "");
                    exletongji1 = exletongji1.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname + "", "");
                    exletongji1 = exletongji1.Replace(",yunfeijine as " + Form1denglu.main.yunfeiname + "", "");
                    exletongji1 = exletongji1.Replace(",yunfeidanjia as " + Form1denglu.main.yundanjianame + "", "");
                }
                else
                {
                    if (Form1denglu.main.yunfeinei == "1")
                    {
                        exletongji1 = exletongji1.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname + "", "");
                        exletongji1 = exletongji1.Replace(",yunfeidanjia as " + Form1denglu.main.yundanjianame + "", "");
                    }
                    if (kouyunfei != "1")
                    {
                        exletongji1 = exletongji1.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname + "", "");
                    }
                    if (yunfeijine != "1")
                    {
                        exletongji1 = exletongji1.Replace(",yunfeijine as " + Form1denglu.main.yunfeiname + "", "");
                    }
                    if (yunfeidanjia != "1")
                    {
                        exletongji1 = exletongji1.Replace(",yunfeidanjia as " + Form1denglu.main.yundanjianame + "", "");
                    }
                }
                // These two columns are always dropped from the export, matching the hidden or
                // utility columns of the grid.
                exletongji1 = exletongji1.Replace(",yunfeidaxie as 毛皮磅时", "");
                exletongji1 = exletongji1.Replace(",xiugaishijian as 修改时间", "");
                if (Form1denglu.main.qiyongcaiwujiesuan == "0")
                {
                    exletongji1 = exletongji1.Replace(",jiesuan as 财务结算", "");
                    exletongji1 = exletongji1.Replace(",jiesuanriqi as 结算日期", "");
                    exletongji1 = exletongji1.Replace(",jiesuanbeizhu as 结算备注", "");
                }
                else
                {
                    // The same rule as in data: a user who is neither of the two named accounts
                    // and has baoliu1 and yunxuchakan at "0" loses the three finance columns,
                    // whatever the switches say.
                    if (Form1denglu.main.name != "管理员" && Form1denglu.main.name != "[财务]" && Form1denglu.main.baoliu1 == "0" && Form1denglu.main.yunxuchakan == "0")
                    {
                        exletongji1 = exletongji1.Replace(",jiesuan as 财务结算", "");
                        exletongji1 = exletongji1.Replace(",jiesuanriqi as 结算日期", "");
                        exletongji1 = exletongji1.Replace(",jiesuanbeizhu as 结算备注", "");
                    }


                    if (caiwujiesuan != "1")
                    {
                        exletongji1 = exletongji1.Replace(",jiesuan as 财务结算", "");
                    }


                    if (jiesuanriqi != "1")
                    {
                        exletongji1 = exletongji1.Replace(",jiesuanriqi as 结算日期", "");
                    }
                    if (jiesuanbeizhu != "1")
                    {
                        exletongji1 = exletongji1.Replace(",jiesuanbeizhu as 结算备注", "");
                    }
                }
                // The region, area-code and company columns are dropped on a non-server install
                // unless bei1xiao is "1".
                if (Form1denglu.main.shifoufuwuqi == "0" && Form1denglu.main.bei1xiao != "1")
                {
                    exletongji1 = exletongji1.Replace(",diqu as 地区", "");
                    exletongji1 = exletongji1.Replace(",quhao as 区号", "");
                    exletongji1 = exletongji1.Replace(",gongsi as 公司简称", "");
                }
                if (Form1denglu.main.qiyongneidao == "0")
                {
                    exletongji1 = exletongji1.Replace(",kahao as 证件卡号", "");
                }
                else
                {

                    if (kahao != "1")
                    {
                        exletongji1 = exletongji1.Replace(",kahao as 证件卡号", "");
                    }
                }
                // For the number columns: with suodingmaopi "0", the rules ziding and dangri drop
                // liushuihao and other rules drop zidingliushui. With it on, the liushuihao switch
                // decides. After that, the chazhang rule drops both columns, and any other rule
                // applies the switch again.
                if (Form1denglu.main.suodingmaopi == "0")
                {
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        exletongji1 = exletongji1.Replace("liushuihao as 流水号 ,", "");
                    }
                    else if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        exletongji1 = exletongji1.Replace("liushuihao as 流水号 ,", "");
                    }
                    else
                    {
                        exletongji1 = exletongji1.Replace("zidingliushui as 流水编号,", "");
                    }
                }
                else
                {
                    if (liushuihao != "1")
                    {
                        exletongji1 = exletongji1.Replace("liushuihao as 流水号 ,", "");
                        exletongji1 = exletongji1.Replace("zidingliushui as 流水编号,", "");
                    }
                }
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    exletongji1 = exletongji1.Replace("liushuihao as 流水号 ,", "");
                    exletongji1 = exletongji1.Replace("zidingliushui as 流水编号,", "");
                }
                else
                {
                    if (liushuihao != "1")
                    {
                        exletongji1 = exletongji1.Replace("liushuihao as 流水号 ,", "");
                        exletongji1 = exletongji1.Replace("zidingliushui as 流水编号,", "");
                    }
                }

                // With statistics on, the running volume and amount follow the volume and charging
                // settings, and the leiji switch can drop all four running columns. With
                // statistics off, the whole running group is removed in either unit form.
                if (Form1denglu.main.qiyongtongji == "1")
                {
                    if (Form1denglu.main.qiyongfangliang == "0")
                    {
                        exletongji1 = exletongji1.Replace(",leijifang as 累计方数", "");
                    }

                    if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                    {
                        exletongji1 = exletongji1.Replace(",leijijine as 累计金额", "");
                    }
                    if (leiji != "1")
                    {
                        exletongji1 = exletongji1.Replace(",leijifang as 累计方数", "");
                        exletongji1 = exletongji1.Replace(",leijijine as 累计金额", "");
                        exletongji1 = exletongji1.Replace(",leijicheci as 当日车次", "");
                        exletongji1 = exletongji1.Replace(",leijizhong as 累计重量", "");
                        exletongji1 = exletongji1.Replace(",leijizhong/1000 as 累计重量", "");
                    }
                }
                else
                {
                    exletongji1 = exletongji1.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong/1000 as 累计重量,leijijine as 累计金额", "");
                    exletongji1 = exletongji1.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong as 累计重量,leijijine as 累计金额", "");
               }


                // Volume off drops the factor and volume pair together. With volume on, each of
                // the two has its own switch.
                if (Form1denglu.main.qiyongfangliang == "0")
                {
                    exletongji1 = exletongji1.Replace(",zhefangxishu as " + Form1denglu.main.fangliangxishuname + ",fangliang as " + Form1denglu.main.fangliangname + "", "");
                }
                else
                {
                    if (fangliang != "1")
                    {
                        exletongji1 = exletongji1.Replace(",fangliang as " + Form1denglu.main.fangliangname + "", "");
                    }
                    if (zhefangxishu != "1")
                    {
                        exletongji1 = exletongji1.Replace(",zhefangxishu as " + Form1denglu.main.fangliangxishuname + "", "");
                    }
                }

                // Each optional field is dropped when its feature is "0", or when its export
                // switch is not "1".
                if (Form1denglu.main.qiyongbei1 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei1 as " + Form1denglu.main.bei1name, "");
                }
                else
                {
                    if (bei1 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei1 as " + Form1denglu.main.bei1name, "");
                    }

                }

                if (Form1denglu.main.qiyongguige == "0")
                {
                    exletongji1 = exletongji1.Replace(",guige as " + Form1denglu.main.guigename, "");
                }
                else
                {
                    if (guige != "1")
                    {
                        exletongji1 = exletongji1.Replace(",guige as " + Form1denglu.main.guigename, "");
                    }

                }

                if (Form1denglu.main.qiyongbei2 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei2 as " + Form1denglu.main.bei2name, "");
                }
                else
                {
                    if (bei2 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei2 as " + Form1denglu.main.bei2name, "");
                    }

                }

                if (Form1denglu.main.qiyongbei3 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei3 as " + Form1denglu.main.bei3name, "");
                }
                else
                {
                    if (bei3 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei3 as " + Form1denglu.main.bei3name, "");
                    }

                }

                if (Form1denglu.main.qiyongbei4 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei4 as " + Form1denglu.main.bei4name, "");
                }
                else
                {
                    if (bei4 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei4 as " + Form1denglu.main.bei4name, "");
                    }

                }

                if (Form1denglu.main.qiyongbei5 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei5 as " + Form1denglu.main.bei5name, "");
                }
                else
                {
                    if (bei5 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei5 as " + Form1denglu.main.bei5name, "");
                    }

                }

                if (Form1denglu.main.qiyongbei6 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei6 as " + Form1denglu.main.bei6name, "");
                }
                else
                {
                    if (bei6 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei6 as " + Form1denglu.main.bei6name, "");
                    }

                }

                if (Form1denglu.main.qiyongbei7 == "0")
                {
                    exletongji1 = exletongji1.Replace(",bei7 as " + Form1denglu.main.bei7name, "");
                }
                else
                {
                    if (bei7 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",bei7 as " + Form1denglu.main.bei7name, "");
                    }
                }

                if (Form1denglu.main.qiyongyuanfa == "0")
                {
                    exletongji1 = exletongji1.Replace(",yuanfa as " + Form1denglu.main.yuanfaname + ",sunhao as " + Form1denglu.main.sunhaoname + "", "");
                    exletongji1 = exletongji1.Replace(",yuanfa/1000 as " + Form1denglu.main.yuanfaname + ",sunhao/1000 as " + Form1denglu.main.sunhaoname + "", "");
                }
                else
                {
                    // With source/loss on, a beiyongjine column aliased 扣率 is inserted after the
                    // loss caption. This replaces every occurrence of the caption text, so the
                    // caption should appear only once in the query.
                    exletongji1 = exletongji1.Replace(Form1denglu.main.sunhaoname, Form1denglu.main.sunhaoname + ",beiyongjine as 扣率");
                    if (yuanfa != "1")
                    {
                        exletongji1 = exletongji1.Replace(",yuanfa as " + Form1denglu.main.yuanfaname + "", "");
                        exletongji1 = exletongji1.Replace(",yuanfa/1000 as " + Form1denglu.main.yuanfaname + "", "");
                    }
                    if (sunhao != "1")
                    {
                        exletongji1 = exletongji1.Replace(",sunhao as " + Form1denglu.main.sunhaoname + "", "");
                        exletongji1 = exletongji1.Replace(",sunhao/1000 as " + Form1denglu.main.sunhaoname + "", "");
                    }

                }


                // With deductions off, the whole deduction group is removed in each of the four
                // unit forms the query may hold. With deductions on, the typed, total and
                // after-deduction columns each follow their switch.
                if (Form1denglu.main.qiyonglingkou == "0")
                {
                    exletongji1 = exletongji1.Replace(",shijikouliang as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong as " + Form1denglu.main.shizhongname + "", "");
                    exletongji1 = exletongji1.Replace(",shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    exletongji1 = exletongji1.Replace(",shijikouliang/1000 as 总扣量,lingkou/1000 as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    exletongji1 = exletongji1.Replace(",shijikouliang/1000 as 总扣量,lingkou/1000 as " + Form1denglu.main.kouliangname + ",lingkou2/1000 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                }
                else
                {
                    if (kou1 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",lingkou as " + Form1denglu.main.kouliangname + "", "");
                        exletongji1 = exletongji1.Replace(",lingkou/1000 as " + Form1denglu.main.kouliangname + "", "");
                    }
                    if (zongkouliang != "1")
                    {
                        exletongji1 = exletongji1.Replace(",shijikouliang as 总扣量", "");
                        exletongji1 = exletongji1.Replace(",shijikouliang/1000 as 总扣量", "");
                    }
                    if (shizhong != "1")
                    {
                        exletongji1 = exletongji1.Replace(",shizhong as " + Form1denglu.main.shizhongname + "", "");
                        exletongji1 = exletongji1.Replace(",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");

                    }
                }


                if (Form1denglu.main.qiyongkou2 == "0")
                {
                    exletongji1 = exletongji1.Replace(",lingkou2/1000 as " + Form1denglu.main.lingkou2name + "", "");
                    exletongji1 = exletongji1.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", "");
                }
                else
                {
                    if (kou2 != "1")
                    {
                        exletongji1 = exletongji1.Replace(",lingkou2/1000 as " + Form1denglu.main.lingkou2name + "", "");
                        exletongji1 = exletongji1.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", "");
                    }

                }

                // The fee column is dropped when both unit price and charging are "0". Otherwise
                // the feiyong switch decides.
                if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei == "0")
                {
                    exletongji1 = exletongji1.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                }
                else
                {
                    if (feiyong != "1")
                    {
                        exletongji1 = exletongji1.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    }

                }

                if (Form1denglu.main.qiyongdanjia == "0")
                {
                    exletongji1 = exletongji1.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                    exletongji1 = exletongji1.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    exletongji1 = exletongji1.Replace(",feiyong2 as 应付款", "");
                }
                else
                {
                    if (danjia != "1")
                    {
                        exletongji1 = exletongji1.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                    }
                }

                // In mode "44", the flow/impurity expressions and the six attachment columns are
                // dropped, using the attachment captions from the settings.
                if (Form1denglu.main.qiyongjinhuo == "44")
                {
                    exletongji1 = exletongji1.Replace(",liuliang='流量秤重',liusunhao='杂质'", "");
                    exletongji1 = exletongji1.Replace(",fujian1 as " + Form1denglu.main.fu1name + ",fujian2 as " + Form1denglu.main.fu2name + ",fujian3 as " + Form1denglu.main.danweinamexiao + ",fujian4 as " + Form1denglu.main.kuanmxiao + ",fujian5 as " + Form1denglu.main.fu1danwei + ",fujian6 as " + Form1denglu.main.fu2danwei + "", "");
                }


                if (Form1denglu.main.qiyongkouhuokuan == "0")
                {
                    exletongji1 = exletongji1.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    exletongji1 = exletongji1.Replace(",feiyong2 as 应付款", "");
                }
                // When bei1nei contains "2", a non-administrator loses every money column,
                // matching the hiding rule in the finally block of data. The administrator keeps
                // them, subject to the switches.
                if (Form1denglu.main.bei1nei.Contains("2"))
                {
                    if (Form1denglu.main.name != "管理员")
                    {
                        exletongji1 = exletongji1.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                        exletongji1 = exletongji1.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                        exletongji1 = exletongji1.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                        exletongji1 = exletongji1.Replace(",feiyong2 as 应付款", "");
                        exletongji1 = exletongji1.Replace(",leijijine as 累计金额", "");
                    }
                    else
                    {
                        if (danjia != "1")
                        {
                            exletongji1 = exletongji1.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                        }

                        if (feiyong != "1")
                        {
                            exletongji1 = exletongji1.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                        }
                    }
                }

                // The two scale-number columns are dropped when danshuang is "1".
                if (Form1denglu.main.danshuang == "1")
                {
                    exletongji1 = exletongji1.Replace(",tebieshu1 as 毛重秤号,tebieshu2 as 皮重秤号", "");

                }

                if (Form1denglu.main.qiyongyuancheng == "0")
                {
                    exletongji1 = exletongji1.Replace(",shangchuan as 远程联网", "");
                }
                // Output goes to a fixed folder on drive D, created when missing. The parent
                // folder is then marked hidden, and a failure to set the attribute is ignored.
                if (!Directory.Exists("D:\\地磅软件导出EXCEL\\查询结果"))
                {
                    Directory.CreateDirectory("D:\\地磅软件导出EXCEL\\查询结果");
                }
                try
                {
                    // 为文件添加属性
                    File.SetAttributes("D:\\地磅软件导出EXCEL", File.GetAttributes("D:\\地磅软件导出EXCEL") | FileAttributes.Hidden);
                }
                catch
                { }

                DataTable dtok;
                try
                {
                    // Runs the edited query with every "id," removed from its text. A failure here
                    // ends the export without a message.
                    dtok = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, exletongji1.Replace("id,", ""));

                }
                catch (Exception)
                {
                    return;
                }


                try
                {
                    // A blank row shaped like the result. It is filled from a separate COUNT/SUM
                    // query and appended as the last line. Most totals are written by column name
                    // inside their own try, so a total whose column was removed is skipped.
                    DataRow nullRow = dtok.NewRow();

                    string tongji = "select count(*),sum(maozhong),sum(pizhong),sum(jingzhong),sum(shijikouliang),sum(lingkou),sum(shizhong),sum(feiyong),sum(yunfeijine),sum(yuanfa),sum(sunhao),sum(fangliang),sum(lingkou2),sum(liuliang),sum(liusunhao),sum(qitafei) from chengzhong ";

                    // For the account named 调度专员, the gross, tare, net, after-deduction and fee
                    // sums are scaled by bjingR and rounded to 2 places, matching the labels shown
                    // by data.
                    if (Form1denglu.main.name == "调度专员")
                    {
                        tongji = tongji.Replace(" count(*),sum(maozhong),sum(pizhong),sum(jingzhong),sum(shijikouliang),sum(lingkou),sum(shizhong),sum(feiyong),sum(yunfeijine),sum(yuanfa),sum(sunhao),sum(fangliang),sum(lingkou2),sum(liuliang),sum(liusunhao)", " count(*),round(sum(maozhong)*" + Form1denglu.main.bjingR + ",2),round(sum(pizhong)*" + Form1denglu.main.bjingR + ",2),round(sum(jingzhong)*" + Form1denglu.main.bjingR + ",2),sum(shijikouliang),sum(lingkou),round(sum(shizhong)*" + Form1denglu.main.bjingR + ",2),round(sum(feiyong)*" + Form1denglu.main.bjingR + ",2),sum(yunfeijine),sum(yuanfa),sum(sunhao),sum(fangliang),sum(lingkou2),sum(liuliang),sum(liusunhao)");
                    }
                    // Builds the totals query the same way data does: the text from "chengzhong"
                    // onward, with each "chengzhong" replaced by the SUM select, cut before "order
                    // by". Text without "order by" throws here, and the export goes on without a
                    // totals row.
                    string tongjia = exletongji1.Substring(kongge3(exletongji1)).Replace("chengzhong", tongji);

                    string tongjiSQL = tongjia.Substring(0, tongjia.IndexOf("order by"));

                    DataTable dt = new DataTable();
                    dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, tongjiSQL);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Column 0 receives text such as "合计: 25 条", so the first column must
                        // accept strings. Otherwise this throws and no totals row is added.
                        nullRow[0] = "合计: " + Convert.ToDouble(dr[0]) + " 条";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            try
                            {
                                nullRow[Form1denglu.main.maozhongname] = Convert.ToDouble(dr[1]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                nullRow[Form1denglu.main.pizhongname] = Convert.ToDouble(dr[2]);
                            }
                            catch
                            {
                            }
                            try
                            {
                                nullRow[Form1denglu.main.jingzhongname] = Convert.ToDouble(dr[3]);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                nullRow[Form1denglu.main.maozhongname] = (Convert.ToDouble(dr[1])) / 1000;
                            }
                            catch
                            {
                            }
                            try
                            {
                                nullRow[Form1denglu.main.pizhongname] = (Convert.ToDouble(dr[2])) / 1000;
                            }
                            catch
                            {
                            }
                            try
                            {
                                nullRow[Form1denglu.main.jingzhongname] = (Convert.ToDouble(dr[3])) / 1000;
                            }
                            catch
                            {
                            }

                        }
                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                nullRow["总扣量"] = Convert.ToDouble(dr[4]);
                            }
                            else
                            {
                                nullRow["总扣量"] = (Convert.ToDouble(dr[4])) / 1000;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The typed-deduction total is written only in the add and % modes. In
                            // tonne mode the add total is divided by 1000, while a % total is
                            // copied as summed.
                            if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相加")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    try
                                    {
                                        nullRow[Form1denglu.main.kouliangname] = Convert.ToDouble(dr[5]);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        nullRow[Form1denglu.main.kouliangname] = (Convert.ToDouble(dr[5])) / 1000;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                            {
                                try
                                {
                                    nullRow[Form1denglu.main.kouliangname] = Convert.ToDouble(dr[5]);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }


                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                try
                                {
                                    nullRow[Form1denglu.main.shizhongname] = Convert.ToDouble(dr[6]);
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    nullRow[Form1denglu.main.shizhongname] = (Convert.ToDouble(dr[6])) / 1000;
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            nullRow[Form1denglu.main.bangfeiname] = Convert.ToDouble(dr[7]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            nullRow[Form1denglu.main.yunfeiname] = Convert.ToDouble(dr[8]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                nullRow[Form1denglu.main.yuanfaname] = Convert.ToDouble(dr[9]);
                            }
                            else
                            {
                                nullRow[Form1denglu.main.yuanfaname] = (Convert.ToDouble(dr[9])) / 1000;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                nullRow[Form1denglu.main.sunhaoname] = Convert.ToDouble(dr[10]);
                            }
                            else
                            {
                                nullRow[Form1denglu.main.sunhaoname] = (Convert.ToDouble(dr[10])) / 1000;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            nullRow[Form1denglu.main.fangliangname] = Convert.ToDouble(dr[11]);
                        }
                        catch
                        {
                        }
                        // The second deduction total is written only when it is a weight; in tonne
                        // mode it is divided by 1000.
                        try
                        {
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    nullRow[Form1denglu.main.lingkou2name] = (Convert.ToDouble(dr[12]) / 1000);
                                }
                                else
                                {
                                    nullRow[Form1denglu.main.lingkou2name] = Convert.ToDouble(dr[12]);
                                }
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                nullRow["流量秤重"] = Convert.ToDouble(dr[13]);
                            }
                            else
                            {
                                nullRow["流量秤重"] = (Convert.ToDouble(dr[13])) / 1000;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                nullRow["杂质"] = Convert.ToDouble(dr[14]);
                            }
                            else
                            {
                                nullRow["杂质"] = (Convert.ToDouble(dr[14])) / 1000;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            nullRow["合计金额"] = Convert.ToDouble(dr[15]);
                        }
                        catch { }
                    }
                    // The totals row is added only when every step before it succeeded;
                    // AcceptChanges then marks it as unchanged data.
                    dtok.Rows.Add(nullRow);

                    dtok.AcceptChanges();


                }
                catch (Exception)
                {
                }


                    // The file name carries the time down to the second, so exports made in
                    // different seconds never overwrite each other.
                    string diananmeijsl = "明细表" + DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                    
                    string mmmmm = "                                                     明细表";
                    string nnnnn = "查询条件:从" + Form1denglu.main.qishiriqi + "-到-" + Form1denglu.main.jieshuriqi + "    单位:"+Form1denglu.main.kgdun+"                                                               导出日期:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "";
                    // Writes the table under a padded title line and a subtitle holding the date
                    // range from the shared form, the unit, and the export time.
                    NpoiToExcel.Export(dtok, mmmmm, nnnnn, "D:\\地磅软件导出EXCEL\\查询结果\\" + diananmeijsl + ".xls", true);

                    // Opens the new file with the program the system associates with .xls, only if
                    // the file exists.
                    if (File.Exists(string.Format("{0}\\{1}", "D:\\地磅软件导出EXCEL\\查询结果", diananmeijsl + ".xls")))
                    {
                        System.Diagnostics.Process.Start(string.Format("{0}\\{1}", "D:\\地磅软件导出EXCEL\\查询结果", diananmeijsl + ".xls"));
                    }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Restarts paging at page 1. The page count rounds up; for example, 45 rows give 45/20 = 2
        /// with remainder 5, so 3 pages. No rows give 0 pages.
        /// </summary>
        private void InitDataSet()
        {
            pageSize = 20;
            nMax = dtInfo.Rows.Count;
            pageCount = nMax / pageSize;

            if (nMax % pageSize > 0) pageCount++;
            pageCurrent = 1;
            nCurrent = 0;
            LoadData();
        }

        /// <summary>
        /// Copies rows from nCurrent up to the end of the page into a clone of dtInfo and binds the
        /// copy. The end is pageSize*pageCurrent, or nMax on the last page. For example, with 45
        /// rows, page 2 covers rows 20 to 39 and page 3 covers rows 40 to 44. With no rows, the end
        /// is 0 and the page is empty.
        /// </summary>
        private void LoadData()
        {
            int nBegin = 0;
            int nEnd = 0;

            // Clone copies only the schema, so the page table starts empty and has the same
            // columns as the full result.
            DataTable dtCopy = dtInfo.Clone();

            if (pageCurrent >= pageCount)
            {
                nEnd = nMax;
            }
            else
            {
                nEnd = pageSize * pageCurrent;
            }

            nBegin = nCurrent;
            lblPageCount.Text = pageCount.ToString();

            txtCurrentPage.Text = Convert.ToString(pageCurrent);


            for (int i = nBegin; i < nEnd; i++)
            {
                dtCopy.ImportRow(dtInfo.Rows[i]);

                // When the loop ends, nCurrent equals the end of the page. The page buttons
                // recompute it before each call.
                nCurrent++;

            }

            // The grid and the navigator share one binding source, so the navigator's position
            // follows the rows of the current page.
            this.bdsInfo.DataSource = dtCopy;

            bdnInfo.BindingSource = this.bdsInfo;
            dgvInfo.DataSource = this.bdsInfo;
        }

        /// <summary>
        /// Public entry that lets other forms rerun the last query and refresh this grid.
        /// </summary>
        public void rundata()
        {
            data(sql);
        }

        /// <summary>
        /// Sets up toolbar visibility from the settings, makes sure the export switch table exists,
        /// asks for the first query, and loads the grid. Visibility rules later in the method
        /// override earlier ones for the same buttons.
        /// </summary>
        private void JiluChaxun_Load(object sender, EventArgs e)
        {

            if (Form1denglu.main.qiyongtiaoma == "1")
            {
                toolStripTextBox1.Visible = true;
                toolStripTextBox1.Focus();
                toolStripTextBox1.SelectionStart = toolStripTextBox1.Text.Length;
            }
            else
            {
                toolStripTextBox1.Visible = false;
            }

            // Probes the export switch table. If the select fails, the table is created and seeded
            // with one row in which every switch is "1".
            try
            {
                string kkcn = "select pinming from excelshezhi";
                string dbs = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.strDSNbendi, kkcn));
            }
            catch
            {
                try
                {
                    string nna = "CREATE TABLE [excelshezhi] (\r\n" +
                        "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                        "[liushuihao] nvarchar (2),\r\n" +
                        "[chehao] nvarchar (2),\r\n" +
                        "[pinming] nvarchar (2),\r\n" +
                        "[danwei] nvarchar (2),\r\n" +
                        "[guige] nvarchar (2),\r\n" +
                        "[bei1] nvarchar (2),\r\n" +
                        "[bei2] nvarchar (2),\r\n" +
                        "[bei3] nvarchar (2),\r\n" +
                        "[bei4] nvarchar (2),\r\n" +
                        "[bei5] nvarchar (2),\r\n" +
                        "[bei6] nvarchar (2),\r\n" +
                        "[bei7] nvarchar (2),\r\n" +
                        "[maozhongshijian] nvarchar (2),\r\n" +
                        "[pizhongshijian] nvarchar (2),\r\n" +
                        "[maozhong] nvarchar (2),\r\n" +
                        "[pizhong] nvarchar (2),\r\n" +
                        "[jingzhong] nvarchar (2),\r\n" +
                        "[danjia] nvarchar (2),\r\n" +
                        "[feiyong] nvarchar (2),\r\n" +
                        "[kou1] nvarchar (2),\r\n" +
                        "[kou2] nvarchar (2),\r\n" +
                        "[yunfeidanjia] nvarchar (2),\r\n" +
                        "[kouyunfei] nvarchar (2),\r\n" +
                        "[yunfeijine] nvarchar (2),\r\n" +
                        "[yuanfa] nvarchar (2),\r\n" +
                        "[sunhao] nvarchar (2),\r\n" +
                        "[pizhongsibang] nvarchar (2),\r\n" +
                        "[maozhongsibang] nvarchar (2),\r\n" +
                        "[kahao] nvarchar (2),\r\n" +
                        "[zhuangtai] nvarchar (2),\r\n" +
                        "[daxie] nvarchar (2),\r\n" +
                        "[caiwujiesuan] nvarchar (2),\r\n" +
                        "[jiesuanriqi] nvarchar (2),\r\n" +
                        "[jiesuanbeizhu] nvarchar (2),\r\n" +
                        "[hetongyue] nvarchar (2),\r\n" +
                        "[hetongyudun] nvarchar (2),\r\n" +
                        "[fangliang] nvarchar (2),\r\n" +
                        "[zhefangxishu] nvarchar (2),\r\n" +
                        "[leiji] nvarchar (2),\r\n" +
                        "[shizhong] nvarchar (2),\r\n" +
                        "[zongkouliang] nvarchar (2)\r\n" +
                        ") ";

                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, nna);
                    try
                    {
                        // The same statement is also sent to a second database whose path swaps
                        // data\db1.mdb for shezhi\db1.mdb. A failure there is ignored.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), nna);
                    }
                    catch
                    {
                    }
                }
                catch { }

                // Seeds every switch with "1", so by default the export keeps each column that its
                // other settings allow.
                try
                {
                    string nna = "insert into excelshezhi(liushuihao,chehao,pinming,danwei,guige,";
                    nna += "bei1,bei2,bei3,bei4,bei5,bei6,bei7,maozhongshijian,pizhongshijian,maozhong,";
                    nna += "pizhong,jingzhong,danjia,feiyong,kou1,kou2,yunfeidanjia,kouyunfei,yunfeijine,";
                    nna += "yuanfa,sunhao,pizhongsibang,maozhongsibang,kahao,zhuangtai,daxie,";
                    nna += "caiwujiesuan,jiesuanriqi,jiesuanbeizhu,hetongyue,hetongyudun,fangliang,zhefangxishu,leiji,shizhong,zongkouliang)values(";
                    nna += "'1','1','1','1','1','1',";
                    nna += "'1','1','1','1','1',";
                    nna += "'1','1','1','1',";
                    nna += "'1','1','1',";
                    nna += "'1','1','1',";
                    nna += "'1','1','1',";
                    nna += "'1','1','1',";
                    nna += "'1','1','1',";
                    nna += "'1','1','1','1',";
                    nna += "'1','1','1','1','1','1','1'";
                    nna += ")";

                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, nna);

                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), nna);
                    }
                    catch
                    {
                    }
                }
                catch { }
            }

            // Set while the form is open and cleared in FormClosing, so other code can tell
            // whether this window is showing.
            Form1denglu.main.jiluChaxunflg = true;

            this.textBox17.Text = Form1denglu.main.yunfeiname + ":";
            this.textBox1.Text = Form1denglu.main.bangfeiname + ":";

            // The video-playback button shows only with qiyongyingpan "1" and bei5xiao "0", "1" or
            // "2".
            if (Form1denglu.main.qiyongyingpan == "1")
            {
                if (Form1denglu.main.bei5xiao == "0" || Form1denglu.main.bei5xiao == "1" || Form1denglu.main.bei5xiao == "2")
                {
                    toolStripButton2.Visible = true;
                    toolStripSeparator11.Visible = true;
                }
                else
                {
                    toolStripButton2.Visible = false;
                    toolStripSeparator11.Visible = false;
                }
            }
            else
            {
                toolStripButton2.Visible = false;
                toolStripSeparator11.Visible = false;
            }
            this.toolStripButton13.Text = Form1denglu.main.anniuming;
            if (Form1denglu.main.erliannei == "11")
            {
                toolStripLabel10.Visible = true;
            }

            if (Form1denglu.main.qiyongyucunkuan == "1")
            {
                toolStripButton10.Visible = true;
                toolStripSeparator12.Visible = true;
            }
            // The first query is chosen here, inside Load, and sql takes whatever text the dialog
            // returns. With freight on, the freight caption and label are shown once the query has
            // run.
            try
            {

                string s = "";

                Chaxuntiaojian frm = new Chaxuntiaojian("chaxun"); 
                frm.ShowDialog(this,ref s);

                sql = s;
                data(sql);

                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    this.textBox17.Visible = true;
                    this.label5.Visible = true;
                }
            }
            catch
            {

            }
            // The fee caption and label are hidden when charging and unit price are both "0".
            if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "0")
            {
                this.textBox1.Visible = false;
                this.label3.Visible = false;
            }
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
                dgvInfo.BackgroundColor = Color.White;
            }
            catch
            { }
            // The void button and its separator are hidden unless shanchu is "1"; later rules can
            // show them again.
            if (Form1denglu.main.shanchu != "1")
            {
                toolStripButton3.Visible = false;
                toolStripSeparator4.Visible = false;
            }

            // With shipin "1" the photo button shows; otherwise the photo button, its menu item
            // and its separator are hidden.
            if (Form1denglu.main.shipin == "1")
            {
                toolStripButton6.Visible = true;
            }
            else
            {
                toolStripButton6.Visible = false;
                guobangzhuatuToolStripMenuItem.Visible = false;
                toolStripSeparator5.Visible = false;
            }
            // With qiyongpaiche "1", the dispatch button and menu item take their captions from
            // the settings; otherwise the preview button gets a fixed caption and the dispatch
            // items are hidden.
            if (Form1denglu.main.qiyongpaiche == "1")
            {
                this.toolStripButton13.ToolTipText = "预览" + Form1denglu.main.anniuming;
                this.toolStripButton13.Visible = true;
                toolStripSeparator15.Visible = true;

                toolStripButton14.Text = Form1denglu.main.morenanniu;
                toolStripMenuItem12.Text = Form1denglu.main.morenanniu;
                toolStripMenuItem18.Text = Form1denglu.main.anniuming;
                toolStripMenuItem18.Visible = true;
                toolStripButton14.ToolTipText = "预览" + Form1denglu.main.morenanniu;

            }
            else
            {
                toolStripMenuItem18.Visible = false;
                toolStripButton14.Text = "打印预览";
                this.toolStripButton13.Visible = false;
                toolStripSeparator15.Visible = false;
            }


            // The xp preview button shows only with qiyongxp "1", using the yuzhuangdan caption
            // for its text and tip.
            if (Form1denglu.main.qiyongxp == "1")
            {
                this.toolStripButton1.Text = Form1denglu.main.yuzhuangdan;
                this.toolStripButton1.ToolTipText = "预览" + Form1denglu.main.yuzhuangdan;
                this.toolStripButton1.Visible = true;
                toolStripSeparator2.Visible = true;
            }
            else
            {
                this.toolStripButton1.Visible = false;
                toolStripSeparator2.Visible = false;
            }

            // The edit and void buttons go through several rules in order. The edit entries hide
            // when all three edit settings are "0", and the administrator shows them again.
            // duojilianwang "1" hides edit and void, the account 牧场会计 shows them, and sanhao "99"
            // hides them last.
            if (Form1denglu.main.beifen == "0" && Form1denglu.main.xiugaizhong == "0" && Form1denglu.main.xiugaishiquan == "0")
            {
                xiugaibangdanToolStripMenuItem.Visible = false;
                toolStripButton7.Visible = false;
                toolStripSeparator9.Visible = false;
            }
            else
            {
                xiugaibangdanToolStripMenuItem.Visible = true;
                toolStripButton7.Visible = true;
            }
            if (Form1denglu.main.name == "管理员")
            {
                xiugaibangdanToolStripMenuItem.Visible = true;
                toolStripButton7.Visible = true;
            }

            // The settle button is hidden when finance is "0". With finance on, it shows for the
            // two named accounts or for baoliu1 "1", and it is disabled for everyone else.
            if (Form1denglu.main.qiyongcaiwujiesuan == "0")
            {
                toolStripButton12.Visible = false;
                toolStripSeparator14.Visible = false;
            }
            else
            {
                if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员" || Form1denglu.main.baoliu1 == "1")
                {
                    toolStripButton12.Visible = true;
                    toolStripSeparator14.Visible = true;
                }
                else
                {
                    toolStripButton12.Enabled = false;
                }
            }


            if (Form1denglu.main.duojilianwang == "1")
            {
                toolStripButton3.Visible = false;
                toolStripButton7.Visible = false;
                toolStripSeparator4.Visible = false;
                toolStripSeparator9.Visible = false;
                xiugaibangdanToolStripMenuItem.Visible = false;
            }

            if (Form1denglu.main.name == "牧场会计")
            {
                this.xiugaibangdanToolStripMenuItem.Visible = true;
                this.toolStripButton3.Visible = true;
                this.toolStripButton7.Visible = true;
                this.toolStripSeparator9.Visible = true;
                this.toolStripSeparator4.Visible = true;
            }

            if (Form1denglu.main.sanhao == "99")
            {
                this.toolStripButton3.Visible = false;
                this.toolStripSeparator4.Visible = false;
                this.toolStripButton7.Visible = false;
                this.toolStripSeparator9.Visible = false;
                this.xiugaibangdanToolStripMenuItem.Visible = false;
            }


            // With bei6jin "11", a user who is not the administrator and whose name lacks 财务 loses
            // the totals labels and the export button. The dispatcher rule below enables the
            // export again for its own account.
            if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.name != "管理员" && !Form1denglu.main.name.Contains("财务"))
            {
                this.label6.Visible = false;
                this.label7.Visible = false;
                this.label12.Visible = false;
                this.label13.Visible = false;
                this.textBox1.Visible = false;
                this.label3.Visible = false;
                this.label11.Visible = false;
                this.label10.Visible = false;
                this.label11.Visible = false;
                this.label10.Visible = false;
                this.label8.Visible = false;
                this.label9.Visible = false;
                this.textBox17.Visible = false;
                this.label5.Visible = false;
                this.toolStripButton5.Enabled = false;
            }

            if (Form1denglu.main.name == "调度专员")
            {
                toolStripButton10.Visible = false;
                toolStripButton5.Enabled = true;
            }

            // On a network client, if the connection string contains an IPv4-shaped address and
            // shipinsql is "1", the photo button is shown again even if it was hidden above.
            if (Form1denglu.main.lianwangkehuduan)
            {
                try
                {
                    System.Text.RegularExpressions.Match rh = System.Text.RegularExpressions.Regex.Match(Form1denglu.main.SQL, "\\d{1,3}.\\d{1,3}.\\d{1,3}.\\d{1,3}");
                    System.Net.IPAddress ip;
                    if (rh.Success)
                    {
                        if (System.Net.IPAddress.TryParse(rh.Value, out ip) && Form1denglu.main.shipinsql == "1")
                        {
                            this.toolStripButton6.Visible = true;
                            this.toolStripSeparator5.Visible = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // With deductions from the goods payment on and freight off, the freight caption slot
            // shows the deduction caption instead, matching label5 in data.
            if (Form1denglu.main.qiyongkouhuokuan != "0" && Form1denglu.main.qiyongyunfei == "0")//运费为0  应结即使 扣款一样
            {
                this.textBox17.Visible = true;
                this.label5.Visible = true;
                this.textBox17.Text = Form1denglu.main.koukuanname;
            }
        }

        /// <summary>
        /// Returns the index of the first "===", or -1 when it is absent.
        /// </summary>
        public int kongge2(string sss)
        {
            return sss.IndexOf("===");

        }

        /// <summary>
        /// Returns the index of the first "!!!", or -1 when it is absent.
        /// </summary>
        public int kongge1(string sss)
        {
            return sss.IndexOf("!!!");
        }

        /// <summary>
        /// Returns the index of the first "chengzhong". Callers use it to cut off the select list
        /// so the table name can be swapped for another statement.
        /// </summary>
        public int kongge3(string sss)
        {
            return sss.IndexOf("chengzhong");

        }
        /// <summary>
        /// Returns the index of the first "order". Callers cut the text there to drop the ORDER BY;
        /// text without it makes their Substring throw.
        /// </summary>
        public int kongge4(string sss)
        {
            return sss.IndexOf("order");

        }
        /// <summary>
        /// Handles the navigator buttons by their text. The page buttons move pageCurrent within
        /// 1..pageCount, set nCurrent to the first row of the new page, and reload; for example,
        /// page 3 starts at row 40.
        /// </summary>
        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {


                if (e.ClickedItem.Text == "关闭")
                {
                    this.Close();
                }

                if (e.ClickedItem.Text == "上一页")
                {
                    pageCurrent--;
                    // On page 1, a previous-page click restores pageCurrent and shows a message
                    // instead of loading page 0.
                    if (pageCurrent <= 0)
                    {
                        pageCurrent++;
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
                if (e.ClickedItem.Text == "下一页")
                {
                    pageCurrent++;
                    // Past the last page, a next-page click restores pageCurrent and shows a
                    // message. With no rows, pageCount is 0, so this click is refused from the
                    // first page on.
                    if (pageCurrent > pageCount)
                    {
                        pageCurrent--;
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the photo viewer for the selected record after publishing its index in the full
        /// result and its number on the shared form. lushu "3" or "4" picks one viewer, and every
        /// other value picks the other.
        /// </summary>
        private void zhuazhuapai()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    int zhengshuzong = 0;
                    try
                    {
                        zhengshuzong = 0;
                        if(txtCurrentPage.Text=="1")
                        {
                            zhengshuzong = dgvInfo.CurrentCell.RowIndex;
                        }
                        else
                        {
                            // Index in the full result = (page - 1) * 20 + row on the page; for
                            // example, page 3, row 4 gives 44. The 20 must match pageSize. A
                            // non-numeric page box throws, and liushuixxx keeps its previous
                            // value.
                            zhengshuzong = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex; 
                        }

                        Form1denglu.main.liushuixxx = zhengshuzong;
                    }
                    catch { }
                        // The record number comes from column 0 of the current page row and is
                        // passed to the viewer as the record to show.
                        Form1denglu.main.dangqianliushui = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                    if (Form1denglu.main.lushu == "3" || Form1denglu.main.lushu == "4")
                    {
                        zhuapai zhuapaiguange = new zhuapai("jiluchaxun", Form1denglu.main.dangqianliushui);
                        zhuapaiguange.ShowDialog();
                    }
                    else
                    {
                        Zhuapaiyilu zhuapaiguange = new Zhuapaiyilu("jiluchaxun", Form1denglu.main.dangqianliushui);
                        zhuapaiguange.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            zhuazhuapai();
        }

        /// <summary>
        /// Opens an edit form for the selected record after the user confirms, naming the record by
        /// the plate in column 8. qiyongjinhuo "44" picks AAAxiugai and anything else picks Xiugai.
        /// The grid is not reloaded afterwards.
        /// </summary>
        private void xiuxiugai()
        {
            try
            {
                if (sql.Length != 0 && dgvInfo.Rows.Count != 0)
                {
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("您确定要修改【" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() + "】这条记录吗？", "修改磅单记录", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        if (Form1denglu.main.qiyongjinhuo == "44")
                        {
                            AAAxiugai f = new AAAxiugai(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                            f.ShowDialog();
                        }
                        else
                        {
                            Xiugai f = new Xiugai(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                            f.ShowDialog();
                        }
                    }
                }
            }
            catch
            {
            }

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            xiuxiugai();
        }

        /// <summary>
        /// Previews the selected record's slip. It publishes the index in the full result, copies
        /// the record into emp, sets jiesuandayin from the finance column, and opens the default
        /// slip or the custom slip depending on bangdangeshi.
        /// </summary>
        private void yulanl()
        {
            try
            {
                if (dgvInfo.Rows.Count > 0)
                {
                    int zhengshuzong = 0;
                    try
                    {
                        zhengshuzong = 0;
                        if (txtCurrentPage.Text == "1")
                        {
                            zhengshuzong = dgvInfo.CurrentCell.RowIndex;
                        }
                        else
                        {
                            zhengshuzong = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
                        }

                        Form1denglu.main.liushuixxx = zhengshuzong;
                    }
                    catch { }
                    tianchong();
                    // A finance cell containing 已 sets jiesuandayin, which the preview forms read
                    // from the shared form.
                    if (dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains("已"))// 已结帐
                    {

                        Form1denglu.main.jiesuandayin = true;
                    }
                    else
                    {
                        Form1denglu.main.jiesuandayin = false;
                    }
                    // The same record number, print count (column 41) and hidden column 3 go to
                    // either preview; only the default-slip path also passes morenbangdan.
                    if (Form1denglu.main.bangdangeshi == "不使用自定义磅单")
                    {
                        yulan.yulan1("yulan", Form1denglu.main.morenbangdan,
                            dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                            dgvInfo[41, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                            dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }
                    else
                    {
                        yulan.yulan2("yulan", dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                            dgvInfo[41, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                            dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }
                }
            }
            catch
            {
            }

        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            yulanl();
        }

        /// <summary>
        /// Opens the dialog that edits the export column switches read by yuanlaidEXCEL.
        /// </summary>
        private void daochushezhiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            daochushezhi bianla = new daochushezhi();
            bianla.ShowDialog();
        }

        private void xiugaibangdanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xiuxiugai();
        }

        private void guobangzhuatuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zhuazhuapai();
        }

        /// <summary>
        /// Opens the account details for the customer in column 10 of the selected row, with the
        /// 全部记录 option.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count <= 0)
                {
                    MessageBox.Show("没有数据!");
                    return;
                }
                else
                {
                    try
                    {
                        Zhichumingxi zhichumingxi = new Zhichumingxi(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString(),"全部记录");
                        zhichumingxi.ShowDialog();
                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Opens a summary view of the current result, with a fixed column list in kg or tonnes,
        /// filtered the same way as the grid.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {

            if (dgvInfo.Rows.Count != 0)
            {
                string tiaojian = "";
                if (Form1denglu.main.kgdun == "kg")
                {
                    tiaojian = "select  id,liushuihao,chehao,pinming,danwei,guige,maozhong,pizhong,jingzhong,shizhong,shijikouliang,danjia,feiyong,maozhongsibang,riqi,bei1,bei2 from chengzhong ";
                }
                else
                {
                    tiaojian = "select  id,liushuihao,chehao,pinming,danwei,guige,maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,shizhong/1000 as shizhong,shijikouliang/1000 as shijikouliang,danjia,feiyong,maozhongsibang,riqi,bei1,bei2  from chengzhong ";

                }
                if(Form1denglu.main.name=="调度专员")
                {
                    // For the account named 调度专员, the weights and the fee are multiplied by bjingR
                    // inside the select list, matching the scaling used for the totals.
                    tiaojian = tiaojian.Replace("maozhong,pizhong,jingzhong,shizhong", "maozhong*"+Form1denglu.main.bjingR+" as maozhong,pizhong*"+Form1denglu.main.bjingR+" as pizhong,jingzhong*"+Form1denglu.main.bjingR+" as jingzhong,shizhong*"+Form1denglu.main.bjingR+" as shizhong");
                    tiaojian = tiaojian.Replace("maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,shizhong/1000 as shizhong", "maozhong/1000*"+Form1denglu.main.bjingR+" as maozhong,pizhong/1000*"+Form1denglu.main.bjingR+" as pizhong,jingzhong/1000*"+Form1denglu.main.bjingR+" as jingzhong,shizhong/1000*"+Form1denglu.main.bjingR+" as shizhong");
                    tiaojian = tiaojian.Replace("feiyong", "feiyong*"+Form1denglu.main.bjingR);
                }

                // Appends the text of sql from its first "where" onward, so the filters and the
                // ordering carry over. sql must contain "where"; without it, Substring receives -1
                // and throws.
                MaopiViewpi tiao = new MaopiViewpi(5, Form1denglu.main.picibangdan, tiaojian + sql.Substring(wheee(sql)), "");
                tiao.ShowDialog();
                return;
            }
            MessageBox.Show("没有查询出数据!");

        }

        /// <summary>
        /// Returns the index of the first "where", or -1 when it is absent.
        /// </summary>
        private int wheee(string sss)
        {
            return sss.IndexOf("where");

        }

        /// <summary>
        /// Clears the flag that Load set, so the shared form knows this window is gone.
        /// </summary>
        private void JiluChaxun_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form1denglu.main.jiluChaxunflg = false;
        }

        /// <summary>
        /// Settles the selected record only when column 50 is "1". A finance cell containing 已 sets
        /// jiesuandayin first; otherwise the flag keeps whatever value it already had.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {

            if (dgvInfo.Rows.Count <= 0)
            {
                MessageBox.Show("请先点[查询]出记录结果后，方可结算");
                return;
            }
            if (dgvInfo[50, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "1")
            {
                if (dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains("已"))
                {
                    Form1denglu.main.jiesuandayin = true;
                    zhixingjie();
                }
                else
                {
                    zhixingjie();
                }
            }
            else
            {
                MessageBox.Show("还没有过磅完毕！不能结算！", "没有净重！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the settlement preview for the selected record. It publishes the index in the full
        /// result, sets the settlement values on the shared form, and copies the record into emp.
        /// It then shows the default or custom preview and reloads the grid when the preview
        /// reports "1".
        /// </summary>
        private void zhixingjie()
        {

            try
            {
                int zhengshuzong = 0;
                try
                {
                    zhengshuzong = 0;
                    if (txtCurrentPage.Text == "1")
                    {
                        zhengshuzong = dgvInfo.CurrentCell.RowIndex;
                    }
                    else
                    {
                        zhengshuzong = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
                    }

                    Form1denglu.main.liushuixxx = zhengshuzong;
                }
                catch { }
            }
            catch
            {
            }

            // The settlement form reads these values from the shared form: the fee in column 22,
            // the customer in column 10 and the after-deduction weight in column 27.
            Form1denglu.main.yunxujiesuan = true;
            Form1denglu.main.zhifuedu = dgvInfo[22, dgvInfo.CurrentCell.RowIndex].Value.ToString();
            Form1denglu.main.zhifuekehu = dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString();
            Form1denglu.main.zhifuezhong = dgvInfo[27, dgvInfo.CurrentCell.RowIndex].Value.ToString();

            tianchong();

            string s = "";
            try
            {
                if (Form1denglu.main.bangdangeshi.Equals("不使用自定义磅单"))
                {
                    // Reads emp back right after tianchong has overwritten it, so the preview gets
                    // the selected record's values.
                    ds = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp ");
                    MaopiView mmm = new MaopiView("yulan",
                        Form1denglu.main.morenbangdan,
                        ds,
                        dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                        dgvInfo[41, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                        dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    mmm.ShowDialog(this, ref s);
                    // Only the result "1" through the ref argument triggers a reload; any other
                    // value leaves the grid as it is.
                    if (s == "1")
                    {
                        data(sql);
                    }
                }
                else
                {
                    string sss = "";
                    frmShowAR fff = new frmShowAR("yulan", dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                         dgvInfo[41, dgvInfo.CurrentCell.RowIndex].Value.ToString(),
                                dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    fff.ShowDialog(this, ref sss);
                    if (sss == "1")
                    {
                        data(sql);
                    }
                }
            }
            catch
            {
            }

        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            paichedayin();
        }

        /// <summary>
        /// Opens the dispatch-slip preview for the selected record when qiyongpaiche is "1".
        /// qiyongpaichezidingyi "1" uses the custom slip file, and anything else uses the built-in
        /// style.
        /// </summary>
        private void paichedayin()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    int zhengshuzong = 0;
                    try
                    {
                        zhengshuzong = 0;
                        if (txtCurrentPage.Text == "1")
                        {
                            zhengshuzong = dgvInfo.CurrentCell.RowIndex;
                        }
                        else
                        {
                            zhengshuzong = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
                        }

                        Form1denglu.main.liushuixxx = zhengshuzong;
                    }
                    catch { }
                    tianchong();//保证 打印排车 重量是 第二套磅单 重量 不是第一套磅单 重量 保证 重量相等                 
                    // Taken from column 0 of the current row after tianchong, and passed to the
                    // dispatch preview as the record to show.
                    Form1denglu.main.dangqianliushui = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                    if (Form1denglu.main.qiyongpaiche == "1")
                    {
                        if (Form1denglu.main.qiyongpaichezidingyi == "1")
                        {
                            Paicheyulan fh = new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, Form1denglu.main.dangqianliushui);
                            fh.ShowDialog();
                        }
                        else
                        {
                            Paicheyulan fh = new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, Form1denglu.main.dangqianliushui);
                            fh.ShowDialog();
                        }

                    }
                }
            }
            catch
            {
            }
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            yulanl();
        }

        /// <summary>
        /// Opens the xp preview for the selected record. With bei66 at 999 it needs a positive tare
        /// in column 15, and with bei66 at 888 it needs a positive gross in column 14. Any other
        /// value previews with no check.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    int zhengshuzong = 0;
                    try
                    {
                        zhengshuzong = 0;
                        if (txtCurrentPage.Text == "1")
                        {
                            zhengshuzong = dgvInfo.CurrentCell.RowIndex;
                        }
                        else
                        {
                            zhengshuzong = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
                        }

                        Form1denglu.main.liushuixxx = zhengshuzong;
                    }
                    catch { }
                    tianchong();
                    if (Form1denglu.main.bei66 == 999)
                    {
                        if (double.Parse(dgvInfo[15, dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0)
                        {
                            yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui,0.00);
                        }
                        else
                        {
                            MessageBox.Show("皮重为0无法预览:" + Form1denglu.main.yuzhuangdan);
                        }
                    }
                    else if (Form1denglu.main.bei66 == 888)
                    {
                        if (double.Parse(dgvInfo[14, dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0)
                        {
                            yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui,0.00);
                        }
                        else
                        {
                            MessageBox.Show("毛重为0无法预览:" + Form1denglu.main.yuzhuangdan);
                        }
                    }
                    else
                    {
                        yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui, 0.00);
                    }
                }
            }
            catch
            {
            }
        }

        private void guanbichuangkouToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F8 (key value 119) hides the finished records of the current query, and Scroll Lock
        /// (145) restores every hidden record. Both work only for the administrator account.
        /// </summary>
        private void JiluChaxun_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 119)
            {
                if (Form1denglu.main.name == "管理员")
                {
                    if (dgvInfo.Rows.Count != 0)
                    {
                        // Only queries whose text contains wancheng='1' can be hidden, so only
                        // finished records are affected.
                        if (sql.Contains("wancheng='1'"))
                        {

                            // The query text must not contain today's date in yyyy-MM-dd form, so
                            // a query covering today is refused.
                            if (!sql.Contains(DateTime.Now.ToString("yyyy-MM-dd")))
                            {

                                if (MessageBox.Show("您确定要隐藏掉查询出的这些数据吗？隐藏后该数据将不再纳入统计！", "隐藏数据提示 合计:" + label7.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    Form1denglu.main.jinjixiugai = true;
                                    // shangchuanshuju runs with jinjixiugai set before any record
                                    // is changed.
                                    Form1denglu.main.shangchuanshuju();
                                    try
                                    {
                                        // Turns the list query into an UPDATE with the same
                                        // filter; for example, "select ... from chengzhong where
                                        // wancheng='1' and x order by id" becomes "UPDATE
                                        // chengzhong set wancheng='8' where wancheng='1' and x ",
                                        // cut before "order".
                                        string aaaaaa = sql.Substring(kongge3(sql)).Replace("chengzhong", "UPDATE chengzhong set wancheng='8'");
                                        if (Form1denglu.main.qiyongyuancheng == "1")
                                        {
                                            // With remote linking on, records still marked 未上传 are
                                            // left out of the hide.
                                            aaaaaa = aaaaaa.Replace("wancheng='1'", "wancheng='1' and shangchuan <> '未上传'");
                                        }
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, aaaaaa.Substring(0, kongge4(aaaaaa)));
                                        Form1denglu.main.data();
                                        this.data(sql);
                                        Form1denglu.main.tianqiankuan();
                                        MessageBox.Show("执行完毕！数据已隐藏！");
                                    }
                                    catch { }
                                }
                            }
                            else
                            {
                                MessageBox.Show("查询条件为【当天】 不符合逻辑！", "执行失败！不允许隐藏！！");
                            }
                        }
                        else
                        {
                            MessageBox.Show("只允许隐藏净重数据！！", "执行失败！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("没有数据可操作！！", "执行失败！");
                    }
                }
            }
            if (e.KeyValue == 145)
            {
                if (Form1denglu.main.name == "管理员")
                {
                    if (MessageBox.Show("您确认要恢复所有隐藏的数据么？", "显示记录--恢复以前隐藏的所有数据！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // jiesuo on the shared form restores the hidden records; then the main
                        // form, this grid and tianqiankuan refresh in that order.
                        Form1denglu.main.jiesuo();
                        Form1denglu.main.data();
                        this.data(sql);
                        Form1denglu.main.tianqiankuan();
                        MessageBox.Show("执行完毕！隐藏数据已全部恢复正常！");
                    }
                }
            }
        }

        /// <summary>
        /// Whenever the form is activated, it compares the virtual screen size with the size stored
        /// in Form2main.kuan and Form2main.gao. On a mismatch it clears both running flags and
        /// exits the application.
        /// </summary>
        private void JiluChaxun_Activated(object sender, EventArgs e)
        {
            try
            {
                Rectangle rect7 = SystemInformation.VirtualScreen;
                int intWidth7 = rect7.Width;
                int intHeight7 = rect7.Height;
                if (intWidth7 != Form2main.kuan || intHeight7 != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();//这里是完全退出应用             
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens video playback for the selected record. Each weighing gets a window that starts 2
        /// minutes before and ends 3 minutes after its time; for example, a weighing saved at
        /// 10:00:00 gives 09:58:00 to 10:03:00. The times come from hidden column 3 when it holds
        /// them, or from the saved times in columns 48 and 49.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {

                string ttttte = dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString();

                double dMaoZhong = double.Parse(dgvInfo[14, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                double dPiZhong = double.Parse(dgvInfo[15, dgvInfo.CurrentCell.RowIndex].Value.ToString());



                string maopinggtime = dgvInfo[48, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                string mapigtime = dgvInfo[49, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                string beizhu1 = "流水号:" + dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.maozhongname + ":" + dMaoZhong.ToString() + "  保存时间:" + maopinggtime + "";
                string beizhu2 = "流水号:" + dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.pizhongname + ":" + dPiZhong.ToString() + "  保存时间:" + mapigtime + "";

                string maoguodiaoshij = "";
                string pigspguodiaoshij = "";
                // Column 3 with 零 removed and trimmed is empty: each positive weight starts its
                // window 2 minutes before the saved time. Only the start is set here, so the
                // fallback below that also moves the end time is skipped.
                if (ttttte.Replace("零", "").Trim().Length <= 0)
                {
                    if (dMaoZhong > 0)
                    {
                        DateTime dtime = DateTime.Now;
                        dtime = DateTime.Parse(maopinggtime);
                        DateTime nnn = dtime.AddMinutes(-2);
                        maoguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (dPiZhong > 0)
                    {
                        DateTime dtime = DateTime.Now;
                        dtime = DateTime.Parse(mapigtime);
                        DateTime nnn = dtime.AddMinutes(-2);
                        pigspguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                else if (ttttte.Contains("重"))
                {
                    if (dMaoZhong > 0 || dPiZhong > 0)
                    {
                        // A 42-character text holds two 21-character parts. Each part is a
                        // two-character label followed by a 19-character yyyy-MM-dd HH:mm:ss time,
                        // read as the 19 characters right after 毛重 or 皮重.
                        if (ttttte.Trim().Length == 42)
                        {
                            try
                            {
                                DateTime xiaomaozzz = DateTime.Parse(ttttte.Substring(ttttte.IndexOf("毛重") + 2, 19));

                                DateTime nnn = xiaomaozzz.AddMinutes(-2);

                                maoguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");
                                try
                                {
                                    DateTime TimeMaozhong = DateTime.Parse(maopinggtime);
                                    // When the time from column 3, minus 2 minutes, is later than
                                    // the saved time, the user is warned and the end time stays as
                                    // saved. Otherwise the end becomes the saved time plus 3
                                    // minutes.
                                    if (xiaomaozzz.AddMinutes(-2) > TimeMaozhong)
                                    {
                                        MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                    }
                                    else
                                    {
                                        DateTime newTimeMaozhong = TimeMaozhong.AddMinutes(3);
                                        maopinggtime = newTimeMaozhong.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                catch
                                {
                                }

                                DateTime xiaopisp = DateTime.Parse(ttttte.Substring(ttttte.IndexOf("皮重") + 2, 19));

                                DateTime nnn2 = xiaopisp.AddMinutes(-2);
                                pigspguodiaoshij = nnn2.ToString("yyyy-MM-dd HH:mm:ss");
                                try
                                {
                                    DateTime TimePizhong = DateTime.Parse(mapigtime);
                                    if (xiaopisp.AddMinutes(-2) > TimePizhong)
                                    {
                                        MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                    }
                                    else
                                    {
                                        DateTime newTimePizhong = TimePizhong.AddMinutes(3);
                                        mapigtime = newTimePizhong.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                catch
                                {
                                }
                            }
                            catch { }
                        }
                        else if (ttttte.Trim().Length == 21)
                        {
                            try
                            {
                                if (ttttte.Contains("毛重"))
                                {
                                    DateTime xiaomaozzz = DateTime.Parse(ttttte.Substring(ttttte.IndexOf("毛重") + 2, 19));

                                    DateTime nnn = xiaomaozzz.AddMinutes(-2);

                                    maoguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");
                                    try
                                    {
                                        DateTime TimeMaozhong = DateTime.Parse(maopinggtime);
                                        if (xiaomaozzz.AddMinutes(-2) > TimeMaozhong)
                                        {
                                            MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                        }
                                        else
                                        {
                                            DateTime newTimeMaozhong = TimeMaozhong.AddMinutes(3);
                                            maopinggtime = newTimeMaozhong.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                                else if (ttttte.Contains("皮重"))
                                {
                                    DateTime xiaomaozzz = DateTime.Parse(ttttte.Substring(ttttte.IndexOf("皮重") + 2, 19));

                                    DateTime nnn = xiaomaozzz.AddMinutes(-2);

                                    pigspguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");
                                    try
                                    {
                                        DateTime TimePizhong = DateTime.Parse(mapigtime);
                                        if (xiaomaozzz.AddMinutes(-2) > TimePizhong)
                                        {
                                            MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                        }
                                        else
                                        {
                                            DateTime newTimePizhong = TimePizhong.AddMinutes(3);
                                            mapigtime = newTimePizhong.ToString("yyyy-MM-dd HH:mm:ss");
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
                    }
                }

                // A positive weight with no start time yet falls back to the saved time: it starts
                // 2 minutes before and ends 3 minutes after. A saved time that cannot be parsed
                // throws, and nothing opens.
                if (maoguodiaoshij.Length == 0 && dMaoZhong > 0)
                {
                    DateTime dtime = DateTime.Now;
                    dtime = DateTime.Parse(maopinggtime);
                    DateTime nnn = dtime.AddMinutes(-2);
                    maoguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");

                    DateTime nnn5 = dtime.AddMinutes(3);

                    maopinggtime = nnn5.ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (pigspguodiaoshij.Length == 0 && dPiZhong > 0)
                {
                    DateTime dtime = DateTime.Now;
                    dtime = DateTime.Parse(mapigtime);
                    DateTime nnn = dtime.AddMinutes(-2);
                    pigspguodiaoshij = nnn.ToString("yyyy-MM-dd HH:mm:ss");

                    DateTime nnn5 = dtime.AddMinutes(3);

                    mapigtime = nnn5.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // bei5xiao "0" and "1" each pick one playback viewer. For any other value nothing
                // opens.
                if (Form1denglu.main.bei5xiao == "0")
                {
                    Luxianghuifanghk wq = new Luxianghuifanghk(maoguodiaoshij, pigspguodiaoshij, maopinggtime, mapigtime
                                        , "zhujiemian", beizhu1, beizhu2);
                    wq.ShowDialog();
                }
                else if (Form1denglu.main.bei5xiao == "1")
                {
                    LuxianghuifangDh wqasfwwf = new LuxianghuifangDh(maoguodiaoshij, pigspguodiaoshij, maopinggtime, mapigtime
                                        , "zhujiemian", beizhu1, beizhu2);
                    wqasfwwf.ShowDialog();
                }
            }
            catch
            {

            }
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            paichedayin();
        }

        /// <summary>
        /// Enter (key value 13) in the barcode box appends the box text to the window title.
        /// </summary>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.Text += toolStripTextBox1.Text;
            }
        }

    }
}
