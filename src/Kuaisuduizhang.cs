/*
 * Lets the user choose a date-and-time range for one customer (the danwei passed to the
 * constructor) and then builds and shows a summary report for it. The quick-range buttons and Load
 * fill the four pickers and mark the chosen button red. The execute button runs
 * kehuzhongyilanbiao, which empties the kehupinming table and fills one row from chengzhong:
 * totals plus one sum per distinct pinming in columns pin0..pin39. It then picks a report layout
 * from the column count and opens MaopiHuizong. Period strings, column counts and names pass to
 * other code through fields on Form1denglu.main. zhixingbaobiao rebuilds ribaobiao through ordered
 * insert and update passes; later passes only change rows the first pass inserted.
 */
namespace JALBELIO
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Borderless dialog whose pickers hold the report period. Date and time are kept in separate
    /// controls: 1/7 are the start and 2/3 are the end.
    /// </summary>
    public class Kuaisuduizhang : ImeForm
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only releases it if other code sets
        /// it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Customer key for the whole form. Load shows it in label1. It goes into every chengzhong
        /// filter (escaped by zhuanyi) and is copied to main.zhifuekehu.
        /// </summary>
        private string danwei = "";
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private CheckBox checkBox1;
        private CheckBox checkBox11;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker7;
        private GroupBox groupBox1;
        private Label label1;
        private Label label3;
        private Label label4;
        private Button button6;
        private Label label7;

        /// <summary>
        /// danwei is stored before the controls are built, so Load and the query methods can read
        /// it.
        /// </summary>
        public Kuaisuduizhang(string danwei)
        {
            this.danwei = danwei;
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the range to the whole current month, from 00:00:00 on day 1 to 23:59:59 on the
        /// last day.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            DateTime time2 = new DateTime(now.Year, now.Month, 1);
            // The first of next month minus one day gives the last day. For a 30-day month this
            // lands on day 30, and "-dd" later appends "-30".
            DateTime time3 = time2.AddMonths(1).AddDays(-1.0);
            // The picker value comes from parsing a "year-month-1" string with Convert.ToDateTime,
            // under the current culture.
            this.dateTimePicker1.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + "-1");
            this.dateTimePicker2.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + time3.ToString("-dd"));
            // Setting Text on a time picker can raise ValueChanged, whose handlers reset button1
            // to button3 to AliceBlue. The red highlight is therefore set after these two lines so
            // it is not wiped.
            this.dateTimePicker7.Text = "00:00:00";
            this.dateTimePicker3.Text = "23:59:59";
            this.button1.BackColor = Color.Red;
            this.button2.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            this.button6.BackColor = Color.AliceBlue;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DateTime time2 = DateTime.Now;
            // AddMonths(-1) clamps the day, for example day 31 becomes the previous month's last
            // day. time4 then moves to day 1, so the start day does not matter.
            DateTime time3 = time2.AddMonths(-1);
            DateTime time4 = new DateTime(time3.Year, time3.Month, 1);
            // Same last-day method as button1_Click, applied to the previous month.
            DateTime time5 = time4.AddMonths(1).AddDays(-1.0);
            this.dateTimePicker1.Value = Convert.ToDateTime(time4.Year.ToString() + "-" + time4.Month.ToString() + "-1");
            this.dateTimePicker2.Value = Convert.ToDateTime(time4.Year.ToString() + "-" + time4.Month.ToString() + time5.ToString("-dd"));
            this.dateTimePicker7.Text = "00:00:00";
            this.dateTimePicker3.Text = "23:59:59";
            this.button2.BackColor = Color.Red;
            this.button1.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            this.button6.BackColor = Color.AliceBlue;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Covers the whole current year, from the first of January to the thirty-first of
            // December, with full-day times.
            this.dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-1-1");
            this.dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-12-31");
            this.dateTimePicker7.Text = "00:00:00";
            this.dateTimePicker3.Text = "23:59:59";
            this.button3.BackColor = Color.Red;
            this.button1.BackColor = Color.AliceBlue;
            this.button2.BackColor = Color.AliceBlue;
            this.button6.BackColor = Color.AliceBlue;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the report build is discarded here as well, so a failed run
                // leaves the dialog open with no message.
                this.kehuzhongyilanbiao();
            }
            catch
            {
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Closes the dialog without producing a report.
            this.Close();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Sets both dates to today. With the full-day times this covers a single day.
            this.dateTimePicker1.Value = DateTime.Today;
            this.dateTimePicker7.Text = "00:00:00";
            this.dateTimePicker2.Value = DateTime.Today;
            this.dateTimePicker3.Text = "23:59:59";
            // Set after the Text changes. The time pickers' handlers never touch button6, but the
            // order matches the other buttons.
            this.button6.BackColor = Color.Red;
            this.button2.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            this.button1.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// Editing the end time by hand clears the month and year highlights. button6 is left as it
        /// was.
        /// </summary>
        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            this.button2.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            this.button1.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// Same reset for the start time. Like the end-time handler, it does not clear button6.
        /// </summary>
        private void dateTimePicker7_ValueChanged(object sender, EventArgs e)
        {
            this.button2.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            this.button1.BackColor = Color.AliceBlue;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only during an explicit dispose, then hands off to
            // the base form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All buttons, checkboxes, pickers and labels except label1 sit in
        /// groupBox1, and label1 sits on the form. Both checkboxes start checked. The time pickers
        /// start in Time format, and Load switches them to a custom format. Click, ValueChanged and
        /// Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label4 = new Label();
            this.label3 = new Label();
            this.dateTimePicker3 = new DateTimePicker();
            this.dateTimePicker7 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.button4 = new Button();
            this.button5 = new Button();
            this.checkBox11 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.button6 = new Button();
            this.label7 = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.button1.BackColor = Color.AliceBlue;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button1.Location = new Point(0xaf, 0x43);
            this.button1.Name = "button1";
            this.button1.Size = new Size(60, 0x1d);
            this.button1.TabIndex = 0;
            this.button1.Text = "本月";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.AliceBlue;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button2.Location = new Point(0x101, 0x43);
            this.button2.Name = "button2";
            this.button2.Size = new Size(60, 0x1d);
            this.button2.TabIndex = 1;
            this.button2.Text = "上月";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.BackColor = Color.AliceBlue;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button3.Location = new Point(0x153, 0x43);
            this.button3.Name = "button3";
            this.button3.Size = new Size(60, 0x1d);
            this.button3.TabIndex = 2;
            this.button3.Text = "本年";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(0x56, 0xc7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x18, 0x10);
            this.label4.TabIndex = 0x18;
            this.label4.Text = "到";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(0x56, 0x8b);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x18, 0x10);
            this.label3.TabIndex = 0x17;
            this.label3.Text = "从";
            this.dateTimePicker3.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.dateTimePicker3.Format = DateTimePickerFormat.Time;
            this.dateTimePicker3.Location = new Point(0xfd, 0xc2);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.Size = new Size(0x6d, 0x1a);
            this.dateTimePicker3.TabIndex = 0x16;
            this.dateTimePicker3.Value = new DateTime(0x7d8, 12, 0x1d, 0, 0, 0, 0);
            this.dateTimePicker3.ValueChanged += new EventHandler(this.dateTimePicker3_ValueChanged);
            this.dateTimePicker7.CustomFormat = "";
            this.dateTimePicker7.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.dateTimePicker7.Format = DateTimePickerFormat.Time;
            this.dateTimePicker7.Location = new Point(0xfd, 0x86);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.ShowUpDown = true;
            this.dateTimePicker7.Size = new Size(0x6d, 0x1a);
            this.dateTimePicker7.TabIndex = 0x15;
            this.dateTimePicker7.Value = new DateTime(0x7d8, 12, 0x1d, 0, 0, 0, 0);
            this.dateTimePicker7.ValueChanged += new EventHandler(this.dateTimePicker7_ValueChanged);
            this.dateTimePicker2.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.dateTimePicker2.Location = new Point(120, 0xc2);
            this.dateTimePicker2.Margin = new Padding(4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(0x80, 0x1a);
            this.dateTimePicker2.TabIndex = 20;
            this.dateTimePicker1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.dateTimePicker1.Location = new Point(120, 0x86);
            this.dateTimePicker1.Margin = new Padding(4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(0x80, 0x1a);
            this.dateTimePicker1.TabIndex = 0x13;
            this.button4.BackColor = Color.LightGreen;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button4.Location = new Point(0x1dd, 0x43);
            this.button4.Margin = new Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new Size(0x73, 0x36);
            this.button4.TabIndex = 0x19;
            this.button4.Text = "执行";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.BackColor = Color.LightGreen;
            this.button5.FlatStyle = FlatStyle.Popup;
            this.button5.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button5.Location = new Point(0x1dd, 0xb9);
            this.button5.Margin = new Padding(4);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0x73, 0x36);
            this.button5.TabIndex = 0x1a;
            this.button5.Text = "关闭";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.checkBox11.AutoSize = true;
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = CheckState.Checked;
            this.checkBox11.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.checkBox11.Location = new Point(0x170, 0x8b);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new Size(0x44, 0x12);
            this.checkBox11.TabIndex = 0x391;
            this.checkBox11.Text = "未结算";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.checkBox1.Location = new Point(0x170, 0xc5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x44, 0x12);
            this.checkBox1.TabIndex = 0x392;
            this.checkBox1.Text = "已结算";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x4a, 0x79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 0x10);
            this.label1.TabIndex = 0x393;
            this.label1.Text = "客户：";
            this.groupBox1.BackColor = Color.AliceBlue;
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.checkBox11);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.dateTimePicker7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dateTimePicker3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(0x43, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2b3, 0x12b);
            this.groupBox1.TabIndex = 0x394;
            this.groupBox1.TabStop = false;
            this.button6.BackColor = Color.AliceBlue;
            this.button6.FlatStyle = FlatStyle.Popup;
            this.button6.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button6.Location = new Point(0x5d, 0x43);
            this.button6.Name = "button6";
            this.button6.Size = new Size(60, 0x1d);
            this.button6.TabIndex = 0x393;
            this.button6.Text = "当日";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.ForeColor = Color.SeaGreen;
            this.label7.Location = new Point(0x5b, 0x107);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x10d, 0x0c);
            this.label7.TabIndex = 0x395;
            this.label7.Text = "*初次查询需加载报表，点击执行后,请稍等......";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Khaki;
            base.ClientSize = new Size(0x327, 0x22e);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Kuaisuduizhang";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kuaisuduizhang";
            base.Load += new EventHandler(this.Kuaisuduizhang_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Opens with today selected and marks button6 red first. The time-picker handlers do not
        /// reset button6, so the later Text changes keep it red.
        /// </summary>
        private void Kuaisuduizhang_Load(object sender, EventArgs e)
        {
            this.button6.BackColor = Color.Red;
            this.button1.BackColor = Color.AliceBlue;
            this.button2.BackColor = Color.AliceBlue;
            this.button3.BackColor = Color.AliceBlue;
            // A custom "HH:mm:ss" format makes Text read as 24-hour times. kehuzhongyilanbiao puts
            // Text.Trim() straight into the SQL period strings, so this must run before any query.
            this.dateTimePicker7.CustomFormat = "HH:mm:ss";
            this.dateTimePicker7.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.CustomFormat = "HH:mm:ss";
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Value = DateTime.Today;
            this.dateTimePicker7.Text = "00:00:00";
            this.dateTimePicker2.Value = DateTime.Today;
            this.dateTimePicker3.Text = "23:59:59";
            // The label shows main.danweiname, a colon, and the customer key.
            this.label1.Text = Form1denglu.main.danweiname + ":" + this.danwei;
            // When the setting is "0" both boxes are hidden but stay checked. Both checked adds no
            // jiesuan filter, and text4 becomes an empty string.
            if (Form1denglu.main.qiyongcaiwujiesuan == "0")
            {
                this.checkBox1.Visible = false;
                this.checkBox11.Visible = false;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal. For
        /// example a'b becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string zhuanyi(string zhi)
        {
            return (zhi == null) ? "" : zhi.Replace("'", "''");
        }

        /// <summary>
        /// Builds " col between A and B" in "yyyy-MM-dd HH:mm:ss" form. It uses # as the delimiter
        /// when the connection string names the Jet 4.0 provider, and single quotes otherwise. The
        /// leading space matters because callers append it right after "where".
        /// </summary>
        private static string riqifanwei(string lie, DateTime kaishi, DateTime jieshu)
        {
            // The provider is detected by a substring of main.SQL, the connection string every
            // AccessHelper call here uses.
            string fuhao = Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0") ? "#" : "'";
            return " " + lie + " between " + fuhao + kaishi.ToString("yyyy-MM-dd HH:mm:ss") + fuhao + " and " + fuhao + jieshu.ToString("yyyy-MM-dd HH:mm:ss") + fuhao;
        }

        /// <summary>
        /// Runs in one of two modes, picked by qiyongyucundun and then qiyongyucunkuan; with
        /// neither set to "1" it does nothing. Each mode follows the same order: clear ribaobiao,
        /// insert grouped period rows, add month totals, add deposits or transfers, compute
        /// balances, then read back and show a report. The later UPDATEs only match rows the insert
        /// pass created.
        /// </summary>
        private void zhixingbaobiao()
        {
            if (Form1denglu.main.qiyongyucundun == "1")
            {
                try
                {
                    // The table is emptied first so rows from an earlier run are not included in
                    // this run's grouped sums.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "delete from ribaobiao");
                }
                catch
                {
                }
                // Joins picker1's date with picker7's time. For example a chosen day plus
                // "00:00:00" gives that day's midnight.
                DateTime kaishi = Convert.ToDateTime(this.dateTimePicker1.Value.ToString("yyyy-MM-dd") + " " + this.dateTimePicker7.Value.ToString("HH:mm:ss"));
                DateTime jieshu = Convert.ToDateTime(this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + " " + this.dateTimePicker3.Value.ToString("HH:mm:ss"));
                // Groups finished weighings (wancheng='1') in the range by pinming, danwei and
                // shijiliushui. shijiliushui is stored into the riqi column below.
                string riSql = "select pinming,danwei,shijiliushui,count(*) as cheshu,sum(shizhong) as dangrikaipiao,sum(fangliang) as fangliang,sum(yunfeijine) as yunfeijine from chengzhong where wancheng='1' and " + riqifanwei("riqi", kaishi, jieshu) + "  group by pinming,danwei,shijiliushui";
                try
                {
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, riSql).Rows)
                    {
                        string insertSql = "insert into ribaobiao (pinming,danwei,riqi,cheshu,dangrikaipiao,yunfeijine,fangliang) values('" + zhuanyi(Convert.ToString(row["pinming"])) + "','" + zhuanyi(Convert.ToString(row["danwei"])) + "','" + zhuanyi(Convert.ToString(row["shijiliushui"])) + "','" + Convert.ToDouble(row["cheshu"]) + "','" + Convert.ToDouble(row["dangrikaipiao"]) + "','" + Convert.ToDouble(row["yunfeijine"]) + "','" + Convert.ToDouble(row["fangliang"]) + "')";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
                    }
                }
                catch
                {
                }
                DateTime now = DateTime.Now;
                DateTime yuechu = new DateTime(now.Year, now.Month, 1);
                DateTime xiayuechu = yuechu.AddMonths(1);
                // The month window runs from the first of this month at silianjin to the first of
                // next month at silianxiao, regardless of the pickers. These parses are outside
                // any try, so a setting that does not parse throws to the caller.
                DateTime yueKaishi = Convert.ToDateTime(yuechu.ToString("yyyy-MM-dd") + " " + Form1denglu.main.silianjin);
                DateTime yueJieshu = Convert.ToDateTime(xiayuechu.ToString("yyyy-MM-dd") + " " + Form1denglu.main.silianxiao);
                string yueSql = "select pinming,danwei,sum(shizhong) as yuekaipiao from chengzhong where wancheng='1' and " + riqifanwei("riqi", yueKaishi, yueJieshu) + "  group by pinming,danwei";
                try
                {
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yueSql).Rows)
                    {
                        string pinming = zhuanyi(Convert.ToString(row["pinming"]));
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        // Counts ribaobiao rows for the pinming/danwei pair to decide how narrow
                        // the update must be.
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where pinming='" + pinming + "' and danwei='" + danweiming + "'"));
                        string updateSql = "update ribaobiao set yuekaipiao='" + Convert.ToDouble(row["yuekaipiao"]) + "'  where pinming='" + pinming + "' and danwei='" + danweiming + "'";
                        // With one row, that row is updated whatever its riqi. With several, only
                        // the row whose riqi equals today's "yyyy-MM-dd" is updated, and none is
                        // updated if no row has today's value.
                        if (tiaoshu > 1)
                        {
                            updateSql = updateSql + " and riqi='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                try
                {
                    string cunSql = "select danwei,pinming,bencicundun,cunkuanriqi from yucunkuan where" + riqifanwei("cunkuanriqi", kaishi, jieshu);
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cunSql).Rows)
                    {
                        // Deposits are scaled by 1000, matching the division by 1000 in the final
                        // select when kgdun is not "kg".
                        double zhuanru = Convert.ToDouble(row["bencicundun"]) * 1000.0;
                        string pinming = zhuanyi(Convert.ToString(row["pinming"]));
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where pinming='" + pinming + "' and danwei='" + danweiming + "'"));
                        string updateSql = "update ribaobiao set benrizhuanru='" + zhuanru + "' where pinming='" + pinming + "' and danwei='" + danweiming + "'";
                        if (tiaoshu > 1)
                        {
                            // With several rows, the update targets the deposit's own date rather
                            // than today.
                            updateSql = updateSql + " and riqi='" + Convert.ToDateTime(row["cunkuanriqi"]).ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                try
                {
                    // Balance pass: for each ribaobiao row, finds the open deposit balance and
                    // writes the current and previous balances.
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select pinming,danwei,dangrikaipiao from ribaobiao").Rows)
                    {
                        string pinming = zhuanyi(Convert.ToString(row["pinming"]));
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        double benrijieyu = 0.0;
                        try
                        {
                            // If several yucunkuan rows match the biaozhi filter, the loop
                            // overwrites benrijieyu and the last row read wins. With no match it
                            // stays 0.
                            foreach (DataRow yuRow in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select yudun from yucunkuan where danwei='" + danweiming + "' and pinming='" + pinming + "' and biaozhi='正在执行'").Rows)
                            {
                                try
                                {
                                    benrijieyu = Convert.ToDouble(yuRow["yudun"]);
                                    benrijieyu *= 1000.0;
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        double dangrikaipiao = 0.0;
                        try
                        {
                            // A missing or non-numeric dangrikaipiao is treated as 0.
                            dangrikaipiao = Convert.ToDouble(row["dangrikaipiao"]);
                        }
                        catch
                        {
                        }
                        // The previous balance is the period's issued amount plus the current
                        // balance. For example 3000 issued and 5000 remaining gives 8000.
                        double shangrijieyu = dangrikaipiao + benrijieyu;
                        double zhuanruhe = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select sum(benrizhuanru) from ribaobiao where pinming='" + pinming + "' and danwei='" + danweiming + "'"));
                        int cunkuanshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from yucunkuan where pinming='" + pinming + "' and danwei='" + danweiming + "'"));
                        // When the pair has at most one deposit record and some transfer was
                        // recorded, the previous balance is forced to 0. For example cunkuanshu =
                        // 1 and zhuanruhe = 2000 gives shangrijieyu = 0.
                        if ((cunkuanshu <= 1) && (zhuanruhe != 0.0))
                        {
                            shangrijieyu = 0.0;
                        }
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where pinming='" + pinming + "' and danwei='" + danweiming + "'"));
                        string updateSql = "update ribaobiao set benrijieyu='" + benrijieyu + "',shangrijieyu='" + shangrijieyu + "' where danwei='" + danweiming + "' and pinming='" + pinming + "'";
                        // Same one-row-or-today rule as the month-total pass.
                        if (tiaoshu > 1)
                        {
                            updateSql = updateSql + " and riqi='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                string baobiaoSql = "";
                // "kg" keeps raw sums. Any other kgdun value divides every amount column by 1000.
                if (Form1denglu.main.kgdun == "kg")
                {
                    baobiaoSql = "select riqi,pinming,danwei,sum(cheshu) as cheshu,sum(dangrikaipiao) as dangrikaipiao,sum(yuekaipiao) as yuekaipiao ,sum(shangrijieyu) as shangrijieyu ,sum(benrijieyu) as benrijieyu ,sum(benrizhuanru) as benrizhuanru from ribaobiao group by danwei,riqi,pinming";
                }
                else
                {
                    baobiaoSql = "select riqi,pinming,danwei,sum(cheshu) as cheshu,sum(dangrikaipiao)/1000 as dangrikaipiao,sum(yuekaipiao)/1000 as yuekaipiao ,sum(shangrijieyu)/1000 as shangrijieyu ,sum(benrijieyu)/1000 as benrijieyu ,sum(benrizhuanru)/1000 as benrizhuanru from ribaobiao group by danwei,riqi,pinming";
                }
                try
                {
                    DataTable t = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, baobiaoSql);
                    // The period strings are published on main before the report opens so it can
                    // read them.
                    Form1denglu.main.qishiriqi = this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker7.Text.Trim();
                    Form1denglu.main.jieshuriqi = this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim();
                    // Opens the daily report modally with the "shuiniribao" key. The third
                    // argument is empty in this mode.
                    new MaopiHuizong("shuiniribao", t, "").ShowDialog();
                }
                catch
                {
                }
            }
            else if (Form1denglu.main.qiyongyucunkuan == "1")
            {
                try
                {
                    // Second mode: the rows are keyed by danwei only and track money (feiyong,
                    // yukuan) instead of weight.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "delete from ribaobiao");
                }
                catch
                {
                }
                DateTime kaishi = Convert.ToDateTime(this.dateTimePicker1.Value.ToString("yyyy-MM-dd") + " " + this.dateTimePicker7.Value.ToString("HH:mm:ss"));
                DateTime jieshu = Convert.ToDateTime(this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + " " + this.dateTimePicker3.Value.ToString("HH:mm:ss"));
                // No pinming grouping here, so each row is one danwei plus shijiliushui (stored as
                // riqi).
                string riSql = "select danwei,shijiliushui,count(*) as cheshu,sum(fangliang) as fangliang,sum(yunfeijine) as yunfeijine,sum(feiyong) as dangrifeiyong from chengzhong where wancheng='1' and " + riqifanwei("riqi", kaishi, jieshu) + "  group by danwei,shijiliushui";
                try
                {
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, riSql).Rows)
                    {
                        string insertSql = "insert into ribaobiao (danwei,riqi,cheshu,yunfeijine,fangliang,dangrifeiyong) values('" + zhuanyi(Convert.ToString(row["danwei"])) + "','" + zhuanyi(Convert.ToString(row["shijiliushui"])) + "','" + Convert.ToDouble(row["cheshu"]) + "','" + Convert.ToDouble(row["yunfeijine"]) + "','" + Convert.ToDouble(row["fangliang"]) + "','" + Convert.ToDouble(row["dangrifeiyong"]) + "')";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
                    }
                }
                catch
                {
                }
                DateTime now = DateTime.Now;
                DateTime yuechu = new DateTime(now.Year, now.Month, 1);
                DateTime xiayuechu = yuechu.AddMonths(1);
                DateTime yueKaishi = Convert.ToDateTime(yuechu.ToString("yyyy-MM-dd") + " " + Form1denglu.main.silianjin);
                DateTime yueJieshu = Convert.ToDateTime(xiayuechu.ToString("yyyy-MM-dd") + " " + Form1denglu.main.silianxiao);
                // Monthly fee totals per danwei over the same silianjin/silianxiao window as the
                // first mode.
                string yueSql = "select danwei,sum(feiyong) as yuefeiyong from chengzhong where wancheng='1' and " + riqifanwei("riqi", yueKaishi, yueJieshu) + "  group by danwei";
                try
                {
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yueSql).Rows)
                    {
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        // The one-row-or-today rule, keyed by danwei alone.
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where danwei='" + danweiming + "'"));
                        string updateSql = "update ribaobiao set yuefeiyong='" + Convert.ToDouble(row["yuefeiyong"]) + "' where  danwei='" + danweiming + "'";
                        if (tiaoshu > 1)
                        {
                            updateSql = updateSql + " and riqi='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                try
                {
                    string cunSql = "select danwei,bencicunkuan,cunkuanriqi from yucunkuan where" + riqifanwei("cunkuanriqi", kaishi, jieshu);
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cunSql).Rows)
                    {
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where danwei='" + danweiming + "'"));
                        // Deposit amounts are written unscaled here, unlike the ×1000 in the first
                        // mode.
                        string updateSql = "update ribaobiao set benricunkuan='" + Convert.ToDouble(row["bencicunkuan"]) + "' where  danwei='" + danweiming + "'";
                        if (tiaoshu > 1)
                        {
                            // With several rows, the update matches the deposit date.
                            updateSql = updateSql + " and riqi='" + Convert.ToDateTime(row["cunkuanriqi"]).ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                try
                {
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select danwei,dangrifeiyong from ribaobiao").Rows)
                    {
                        string danweiming = zhuanyi(Convert.ToString(row["danwei"]));
                        double benriyukuan = 0.0;
                        try
                        {
                            // The last matching open record's yukuan wins. With no match it stays
                            // 0.
                            foreach (DataRow yuRow in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select yukuan from yucunkuan where danwei='" + danweiming + "' and biaozhi='正在执行'").Rows)
                            {
                                try
                                {
                                    benriyukuan = Convert.ToDouble(yuRow["yukuan"]);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        double dangrifeiyong = 0.0;
                        try
                        {
                            dangrifeiyong = Convert.ToDouble(row["dangrifeiyong"]);
                        }
                        catch
                        {
                        }
                        // Previous balance = period fees + current balance, with the same zeroing
                        // rule applied below.
                        double shangriyukuan = dangrifeiyong + benriyukuan;
                        double cunkuanhe = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select sum(benricunkuan) from ribaobiao where danwei='" + danweiming + "'"));
                        int cunkuanshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from yucunkuan where danwei='" + danweiming + "'"));
                        // At most one deposit record and a non-zero deposit sum means the previous
                        // balance is reset to 0.
                        if ((cunkuanshu <= 1) && (cunkuanhe != 0.0))
                        {
                            shangriyukuan = 0.0;
                        }
                        int tiaoshu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from ribaobiao where danwei='" + danweiming + "'"));
                        string updateSql = "update ribaobiao set benriyukuan='" + benriyukuan + "',shangriyukuan='" + shangriyukuan + "' where danwei='" + danweiming + "'";
                        if (tiaoshu > 1)
                        {
                            updateSql = updateSql + " and riqi='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                    }
                }
                catch
                {
                }
                // Amounts are not divided by 1000 in this mode, whatever kgdun is.
                string baobiaoSql = "select riqi,danwei,sum(cheshu) as cheshu,sum(dangrifeiyong) as dangrifeiyong,sum(yuefeiyong) as yuefeiyong ,sum(shangriyukuan) as shangriyukuan ,sum(benriyukuan) as benriyukuan ,sum(benricunkuan) as benricunkuan from ribaobiao group by danwei,riqi,pinming";
                try
                {
                    DataTable t = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, baobiaoSql);
                    Form1denglu.main.qishiriqi = this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker7.Text.Trim();
                    Form1denglu.main.jieshuriqi = this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim();
                    // Opens the report keyed "shuiniyucunkuan" modally.
                    new MaopiHuizong("shuiniyucunkuan", t, "").ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds one kehupinming row for the customer and opens the matching report. Every step
        /// depends on the previous one: filter, name list, totals row, per-name columns, then the
        /// select and the layout choice.
        /// </summary>
        private void kehuzhongyilanbiao()
        {
            try
            {
                double num;
                double num2;
                double num3;
                Form2main main = Form1denglu.main;
                // Produces strings such as "yyyy-MM-dd HH:mm:ss" from each date plus the
                // custom-formatted time text. They are stored on main and also reused as the SQL
                // bounds.
                main.qishiriqi = this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker7.Text.Trim();
                Form2main main2 = Form1denglu.main;
                main2.jieshuriqi = this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim();
                string str;
                // Both bounds are inclusive (>= and <=). The delimiter choice follows the same Jet
                // test as riqifanwei.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    str = "  riqi  >= #" + Form1denglu.main.qishiriqi + "# and riqi <=#" + Form1denglu.main.jieshuriqi + "#  and wancheng='1' ";
                }
                else
                {
                    str = "  riqi  >= '" + Form1denglu.main.qishiriqi + "' and riqi <='" + Form1denglu.main.jieshuriqi + "'  and wancheng='1' ";
                }
                // Both boxes checked, or both unchecked, adds no filter. Only checkBox11 checked
                // requires jiesuan='_', and only checkBox1 checked requires jiesuan<>'_'.
                if (!this.checkBox11.Checked || !this.checkBox1.Checked)
                {
                    if (this.checkBox11.Checked)
                    {
                        str = str + " and jiesuan='_' ";
                    }
                    else if (this.checkBox1.Checked)
                    {
                        str = str + " and jiesuan <> '_' ";
                    }
                }
                string cmdText = "delete from kehupinming";
                // Emptied so the later select reads only the row inserted in this run.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText);
                // Holds 41 names. If more distinct names come back, the write past the end throws,
                // the catch ends the loop, and pinmingzukuan stays at 41.
                string[] strArray1 = new string[40 + 1];
                string str2 = "select danwei,";
                string str3 = "select distinct pinming from chengzhong where danwei='" + zhuanyi(this.danwei) + "' and " + str;
                try
                {
                    int index = 0;
                    foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str3).Rows)
                    {
                        strArray1[index] = row[0].ToString();
                        index++;
                        // The count updates on every row but is not reset first. If the query
                        // returns no rows, the value from an earlier run on main stays in effect.
                        Form1denglu.main.pinmingzukuan = index;
                    }
                }
                catch
                {
                }
                // Shares the name array, so column pinN on the report belongs to strArray1[N].
                Form1denglu.main.linshipinminzu = strArray1;
                int index1 = 0;
                // Lists the columns for the final select. For example 3 names gives "select
                // danwei,pin0,pin1,pin2,".
                while ((index1 < Form1denglu.main.pinmingzukuan) && (index1 < 40))
                {
                    str2 = str2 + "pin" + index1.ToString().Trim() + ",";
                    index1++;
                }
                if (Form1denglu.main.pinmingzukuan > 40)
                {
                    // Warns when more than 40 names were found. The count is then capped so only
                    // pin0..pin39 are filled and laid out.
                    MessageBox.Show("您目前有" + Form1denglu.main.pinmingzukuan.ToString() + "个" + Form1denglu.main.pinmingname + "，已严重超过A4 纸张横向最大打印尺寸！！软件报表只为您显示前40列！如果您想查看全部，建议导出EXCEL!", "建议选择几个重要的品名查询！点品名旁边的对号 可多选查询！");
                    Form1denglu.main.pinmingzukuan = 40;
                }
                if (Form1denglu.main.kgdun == "kg")
                {
                    str3 = "select sum(shizhong),sum(feiyong),count(*),sum(yunfeijine) from chengzhong where danwei='" + zhuanyi(this.danwei) + "' and " + str;
                }
                else
                {
                    // With any kgdun other than "kg", the weight total is divided by 1000. Fees,
                    // count and freight stay unscaled.
                    str3 = "select sum(shizhong)/1000,sum(feiyong),count(*),sum(yunfeijine) from chengzhong where danwei='" + zhuanyi(this.danwei) + "' and " + str;
                }
                try
                {
                    string cmdText1 = "";
                    foreach (DataRow row2 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str3).Rows)
                    {
                        // The aggregate returns one row even with no matches. A NULL sum becomes
                        // "", which double.Parse rejects, so nothing is inserted and kehupinming
                        // stays empty.
                        num = double.Parse(row2[0].ToString());
                        num2 = double.Parse(row2[1].ToString());
                        num3 = double.Parse(row2[2].ToString());
                        // Builds a summary line such as "5车 1200 kg300 元" from count 5, weight
                        // 1200, kgdun "kg" and fee 300. No space separates kgdun from the fee.
                        Form1denglu.main.zhifuedu = num3.ToString() + "车 " + num.ToString() + " " + Form1denglu.main.kgdun + num2.ToString() + " 元";
                        cmdText1 = string.Concat(new object[] { "INSERT INTO kehupinming(danwei,zongzhong,jinezong,cheshu,yunfeizong)values('", zhuanyi(this.danwei), "','", num, "','", num2, "','", num3, "','", double.Parse(row2[3].ToString()), "')" });
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText1);
                    }
                }
                catch
                {
                }
                try
                {
                    // For each name index, sums that name's weight and writes it into column pinN.
                    // For example index 2 updates pin2.
                    for (int index2 = 0; index2 < Form1denglu.main.pinmingzukuan; index2++)
                    {
                        string cmdText2 = "";
                        string text3 = "";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            cmdText2 = "select sum(shizhong) from chengzhong where pinming='" + zhuanyi(strArray1[index2].Trim()) + "' and danwei ='" + zhuanyi(this.danwei) + "' and " + str;
                        }
                        else
                        {
                            cmdText2 = "select sum(shizhong)/1000 from chengzhong where pinming='" + zhuanyi(strArray1[index2].Trim()) + "' and danwei ='" + zhuanyi(this.danwei) + "' and " + str;
                        }
                        foreach (DataRow row3 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText2).Rows)
                        {
                            // A NULL sum (an empty string) leaves that column untouched instead of
                            // writing an empty value.
                            if (row3[0].ToString().Trim().Length > 0)
                            {
                                text3 = "UPDATE kehupinming SET pin" + index2.ToString().Trim() + "='" + row3[0].ToString() + "' where danwei='" + zhuanyi(this.danwei) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, text3);
                            }
                        }
                    }
                }
                catch
                {
                }
                // Finishes the select with fixed column aliases, and uses main.yunfeiname as the
                // alias for freight.
                str2 = str2 + "zongzhong as 合计重量,jinezong as 合计金额,cheshu as 车数,yunfeizong as " + Form1denglu.main.yunfeiname + " from kehupinming";
                // The same customer-and-period filter is stored on main along with the customer
                // key.
                Form1denglu.main.piliangtiaojian = " where danwei='" + zhuanyi(this.danwei) + "' and " + str;
                Form1denglu.main.zhifuekehu = this.danwei;
                string text4 = "jiesuan";
                // The third report argument is "jiesuan" only when checkBox11 alone is checked,
                // and empty in every other case.
                if (this.checkBox11.Checked && !this.checkBox1.Checked)
                {
                    text4 = "jiesuan";
                }
                else
                {
                    text4 = "";
                }
                // num4 counts the layout columns, adding one when the freight column is enabled
                // ("1").
                int num4 = Form1denglu.main.pinmingzukuan;
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    num4++;
                }
                DataTable t = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str2);
                int zukuan = Form1denglu.main.pinmingzukuan;
                bool yunfei = Form1denglu.main.qiyongyunfei == "1";
                bool wuyunfei = Form1denglu.main.qiyongyunfei == "0";
                string baobiao = null;
                // Picks the first layout whose thresholds fit. For example 2 names with freight
                // gives num4 = 3, which fails the first test and passes the second, so
                // kehuzhongyilanbiao2 is used. 20 names without freight falls through to the
                // zukuan <= 26 test, giving kehuzhongyilanbiao16. If qiyongyunfei is neither "0"
                // nor "1", both flags are false and only the plain zukuan tests apply.
                if ((num4 <= 1) || ((num4 == 2) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao1";
                }
                else if ((num4 <= 2) || ((num4 == 3) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao2";
                }
                else if (((zukuan <= 3) && wuyunfei) || ((num4 == 4) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao";
                }
                else if (((zukuan <= 4) && wuyunfei) || ((num4 == 4) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao3";
                }
                else if ((zukuan <= 4) || ((zukuan <= 5) && wuyunfei) || ((num4 == 5) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao4";
                }
                else if ((zukuan <= 5) || ((zukuan <= 6) && wuyunfei) || ((num4 == 6) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao5";
                }
                else if ((zukuan <= 6) || ((zukuan <= 7) && wuyunfei) || ((num4 == 7) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao6";
                }
                else if ((zukuan <= 7) || ((zukuan <= 8) && wuyunfei) || ((num4 == 8) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao7";
                }
                else if ((zukuan <= 8) || ((zukuan <= 9) && wuyunfei) || ((num4 == 9) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao8";
                }
                else if ((zukuan <= 9) || ((zukuan <= 10) && wuyunfei) || ((num4 == 10) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao9";
                }
                else if ((zukuan <= 10) || ((zukuan <= 11) && wuyunfei) || ((num4 == 11) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao11";
                }
                else if ((zukuan <= 11) || ((zukuan <= 12) && wuyunfei) || ((num4 == 12) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao13";
                }
                else if ((zukuan <= 15) || ((zukuan <= 0x10) && wuyunfei) || ((num4 == 0x10) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao14";
                }
                else if ((zukuan <= 0x12) || ((zukuan <= 0x13) && wuyunfei) || ((num4 == 0x13) && yunfei))
                {
                    baobiao = "kehuzhongyilanbiao15";
                }
                else if (zukuan <= 0x1a)
                {
                    baobiao = "kehuzhongyilanbiao16";
                }
                else if (zukuan <= 40)
                {
                    baobiao = "kehuzhongyilanbiao20";
                }
                // pinmingzukuan is capped at 40 above, so one branch matches and a report opens.
                if (baobiao != null)
                {
                    // Shown modally, so the method returns only after the report closes. t holds
                    // whatever row kehupinming ended up with.
                    new MaopiHuizong(baobiao, t, text4).ShowDialog();
                }
            }
            catch
            {
            }
        }
    }
}
