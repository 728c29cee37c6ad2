namespace JALBELIO
{
    partial class Form2main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.chengzhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chengmaozhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chengpizhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zhongjimaozhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zhongjipizhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liangshimaozhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liangshipizhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qiyemaozhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qiyepizhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shougongludanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aaliangshishougongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jiluToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.piliangdayinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shanchujiluToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jiluchaxunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caiwuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yucunkuanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinmingjiageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shujuhuifuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tongxunshezhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zongheshezhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shoufeishezhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bangdanshezhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yuanchenglianwangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daochutaozhangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shipinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yingpanluxiangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bangzhuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruanjianbangzhuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("宋体", 12F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chengzhongToolStripMenuItem,
            this.jiluToolStripMenuItem,
            this.caiwuToolStripMenuItem,
            this.shezhiToolStripMenuItem,
            this.shipinToolStripMenuItem,
            this.bangzhuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 28);
            this.menuStrip1.TabIndex = 0;
            // 
            // chengzhongToolStripMenuItem
            // 
            this.chengzhongToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chengmaozhongToolStripMenuItem,
            this.chengpizhongToolStripMenuItem});
            this.chengzhongToolStripMenuItem.Name = "chengzhongToolStripMenuItem";
            this.chengzhongToolStripMenuItem.Text = "称重(&W)";
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.zhongjimaozhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.zhongjipizhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.liangshimaozhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.liangshipizhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.qiyemaozhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.qiyepizhongToolStripMenuItem);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.shougongludanToolStripMenuItem);
            this.shougongludanToolStripMenuItem.Name = "shougongludanToolStripMenuItem";
            this.shougongludanToolStripMenuItem.Text = "手工录单";
            this.shougongludanToolStripMenuItem.Click += new System.EventHandler(this.shougongludanToolStripMenuItem_Click);
            this.chengzhongToolStripMenuItem.DropDownItems.Add(this.aaliangshishougongToolStripMenuItem);
            this.aaliangshishougongToolStripMenuItem.Name = "aaliangshishougongToolStripMenuItem";
            this.aaliangshishougongToolStripMenuItem.Text = "粮食手工录单";
            this.aaliangshishougongToolStripMenuItem.Click += new System.EventHandler(this.aaliangshishougongToolStripMenuItem_Click);
            this.zhongjimaozhongToolStripMenuItem.Name = "zhongjimaozhongToolStripMenuItem";
            this.zhongjimaozhongToolStripMenuItem.Text = "中级版 毛重称重";
            this.zhongjimaozhongToolStripMenuItem.Click += new System.EventHandler(this.zhongjimaozhongToolStripMenuItem_Click);
            this.zhongjipizhongToolStripMenuItem.Name = "zhongjipizhongToolStripMenuItem";
            this.zhongjipizhongToolStripMenuItem.Text = "中级版 皮重称重";
            this.zhongjipizhongToolStripMenuItem.Click += new System.EventHandler(this.zhongjipizhongToolStripMenuItem_Click);
            this.liangshimaozhongToolStripMenuItem.Name = "liangshimaozhongToolStripMenuItem";
            this.liangshimaozhongToolStripMenuItem.Text = "粮食版 毛重称重";
            this.liangshimaozhongToolStripMenuItem.Click += new System.EventHandler(this.liangshimaozhongToolStripMenuItem_Click);
            this.liangshipizhongToolStripMenuItem.Name = "liangshipizhongToolStripMenuItem";
            this.liangshipizhongToolStripMenuItem.Text = "粮食版 皮重称重";
            this.liangshipizhongToolStripMenuItem.Click += new System.EventHandler(this.liangshipizhongToolStripMenuItem_Click);
            this.qiyemaozhongToolStripMenuItem.Name = "qiyemaozhongToolStripMenuItem";
            this.qiyemaozhongToolStripMenuItem.Text = "企业版 毛重称重";
            this.qiyemaozhongToolStripMenuItem.Click += new System.EventHandler(this.qiyemaozhongToolStripMenuItem_Click);
            this.qiyepizhongToolStripMenuItem.Name = "qiyepizhongToolStripMenuItem";
            this.qiyepizhongToolStripMenuItem.Text = "企业版 皮重称重";
            this.qiyepizhongToolStripMenuItem.Click += new System.EventHandler(this.qiyepizhongToolStripMenuItem_Click);
            // 
            // chengmaozhongToolStripMenuItem
            // 
            this.chengmaozhongToolStripMenuItem.Name = "chengmaozhongToolStripMenuItem";
            this.chengmaozhongToolStripMenuItem.Text = "毛重称重";
            this.chengmaozhongToolStripMenuItem.Click += new System.EventHandler(this.chengmaozhongToolStripMenuItem_Click);
            // 
            // chengpizhongToolStripMenuItem
            // 
            this.chengpizhongToolStripMenuItem.Name = "chengpizhongToolStripMenuItem";
            this.chengpizhongToolStripMenuItem.Text = "皮重称重";
            this.chengpizhongToolStripMenuItem.Click += new System.EventHandler(this.chengpizhongToolStripMenuItem_Click);
            // 
            // jiluToolStripMenuItem
            // 
            this.jiluToolStripMenuItem.Name = "jiluToolStripMenuItem";
            this.jiluToolStripMenuItem.Text = "记录报表(&R)";
            this.jiluToolStripMenuItem.DropDownItems.Add(this.jiluchaxunToolStripMenuItem);
            this.jiluToolStripMenuItem.DropDownItems.Add(this.piliangdayinToolStripMenuItem);
            this.jiluchaxunToolStripMenuItem.Name = "jiluchaxunToolStripMenuItem";
            this.jiluchaxunToolStripMenuItem.Text = "记录查询";
            this.jiluchaxunToolStripMenuItem.Click += new System.EventHandler(this.jiluchaxunToolStripMenuItem_Click);
            this.piliangdayinToolStripMenuItem.Name = "piliangdayinToolStripMenuItem";
            this.piliangdayinToolStripMenuItem.Text = "批量打印";
            this.piliangdayinToolStripMenuItem.Click += new System.EventHandler(this.piliangdayinToolStripMenuItem_Click);
            this.jiluToolStripMenuItem.DropDownItems.Add(this.shanchujiluToolStripMenuItem);
            this.shanchujiluToolStripMenuItem.Name = "shanchujiluToolStripMenuItem";
            this.shanchujiluToolStripMenuItem.Text = "删除记录";
            this.shanchujiluToolStripMenuItem.Click += new System.EventHandler(this.shanchujiluToolStripMenuItem_Click);
            // 
            // caiwuToolStripMenuItem
            // 
            this.caiwuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yucunkuanToolStripMenuItem,
            this.pinmingjiageToolStripMenuItem});
            this.caiwuToolStripMenuItem.Name = "caiwuToolStripMenuItem";
            this.caiwuToolStripMenuItem.Text = "财务(&M)";
            this.caiwuToolStripMenuItem.DropDownOpening += new System.EventHandler(this.caiwuToolStripMenuItem_DropDownOpening);
            // 
            // yucunkuanToolStripMenuItem
            // 
            this.yucunkuanToolStripMenuItem.Name = "yucunkuanToolStripMenuItem";
            this.yucunkuanToolStripMenuItem.Text = "预存款管理";
            this.yucunkuanToolStripMenuItem.Click += new System.EventHandler(this.yucunkuanToolStripMenuItem_Click);
            // 
            // pinmingjiageToolStripMenuItem
            // 
            this.pinmingjiageToolStripMenuItem.Name = "pinmingjiageToolStripMenuItem";
            this.pinmingjiageToolStripMenuItem.Text = "品名单价扣率";
            // 
            // shezhiToolStripMenuItem
            // 
            this.shezhiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tongxunshezhiToolStripMenuItem,
            this.ledToolStripMenuItem,
            this.zongheshezhiToolStripMenuItem,
            this.shoufeishezhiToolStripMenuItem,
            this.bangdanshezhiToolStripMenuItem,
            this.yuanchenglianwangToolStripMenuItem,
            this.daochutaozhangToolStripMenuItem,
            this.shujuhuifuToolStripMenuItem});
            this.shezhiToolStripMenuItem.Name = "shezhiToolStripMenuItem";
            this.shezhiToolStripMenuItem.Text = "设置(&S)";
            // 
            // tongxunshezhiToolStripMenuItem
            // 
            this.tongxunshezhiToolStripMenuItem.Name = "tongxunshezhiToolStripMenuItem";
            this.tongxunshezhiToolStripMenuItem.Text = "通讯设置";
            this.tongxunshezhiToolStripMenuItem.Click += new System.EventHandler(this.tongxunshezhiToolStripMenuItem_Click);
            // 
            // ledToolStripMenuItem
            // 
            this.ledToolStripMenuItem.Name = "ledToolStripMenuItem";
            this.ledToolStripMenuItem.Text = "LED显示屏设置";
            this.ledToolStripMenuItem.Click += new System.EventHandler(this.ledToolStripMenuItem_Click);
            // zongheshezhiToolStripMenuItem
            // 
            this.zongheshezhiToolStripMenuItem.Name = "zongheshezhiToolStripMenuItem";
            this.zongheshezhiToolStripMenuItem.Text = "综合设置";
            this.zongheshezhiToolStripMenuItem.Click += new System.EventHandler(this.zongheshezhiToolStripMenuItem_Click);
            // 
            // shoufeishezhiToolStripMenuItem
            // 
            this.shoufeishezhiToolStripMenuItem.Name = "shoufeishezhiToolStripMenuItem";
            this.shoufeishezhiToolStripMenuItem.Text = "收费设置";
            this.shoufeishezhiToolStripMenuItem.Click += new System.EventHandler(this.shoufeishezhiToolStripMenuItem_Click);
            // 
            // bangdanshezhiToolStripMenuItem
            // 
            this.bangdanshezhiToolStripMenuItem.Name = "bangdanshezhiToolStripMenuItem";
            this.bangdanshezhiToolStripMenuItem.Text = "磅单设置";
            this.bangdanshezhiToolStripMenuItem.Click += new System.EventHandler(this.bangdanshezhiToolStripMenuItem_Click);
            // yuanchenglianwangToolStripMenuItem
            // 
            this.yuanchenglianwangToolStripMenuItem.Name = "yuanchenglianwangToolStripMenuItem";
            this.yuanchenglianwangToolStripMenuItem.Text = "远程联网";
            this.yuanchenglianwangToolStripMenuItem.Click += new System.EventHandler(this.yuanchenglianwangToolStripMenuItem_Click);
            // 
            // daochutaozhangToolStripMenuItem
            // 
            this.daochutaozhangToolStripMenuItem.Name = "daochutaozhangToolStripMenuItem";
            this.daochutaozhangToolStripMenuItem.Text = "导出导入套账";
            this.daochutaozhangToolStripMenuItem.Click += new System.EventHandler(this.daochutaozhangToolStripMenuItem_Click);
            // 
            // shujuhuifuToolStripMenuItem
            // 
            this.shujuhuifuToolStripMenuItem.Name = "shujuhuifuToolStripMenuItem";
            this.shujuhuifuToolStripMenuItem.Text = "数据库恢复";
            this.shujuhuifuToolStripMenuItem.Click += new System.EventHandler(this.shujuhuifuToolStripMenuItem_Click);
            // 
            // shipinToolStripMenuItem
            // 
            this.shipinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yingpanluxiangToolStripMenuItem});
            this.shipinToolStripMenuItem.Name = "shipinToolStripMenuItem";
            this.shipinToolStripMenuItem.Text = "视频(&V)";
            // 
            // yingpanluxiangToolStripMenuItem
            // 
            this.yingpanluxiangToolStripMenuItem.Name = "yingpanluxiangToolStripMenuItem";
            this.yingpanluxiangToolStripMenuItem.Text = "硬盘录像";
            this.yingpanluxiangToolStripMenuItem.Click += new System.EventHandler(this.yingpanluxiangToolStripMenuItem_Click);
            // 
            // bangzhuToolStripMenuItem
            // 
            this.bangzhuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ruanjianbangzhuToolStripMenuItem});
            this.bangzhuToolStripMenuItem.Name = "bangzhuToolStripMenuItem";
            this.bangzhuToolStripMenuItem.Text = "帮助(&H)";
            // 
            // ruanjianbangzhuToolStripMenuItem
            // 
            this.ruanjianbangzhuToolStripMenuItem.Name = "ruanjianbangzhuToolStripMenuItem";
            this.ruanjianbangzhuToolStripMenuItem.Text = "软件帮助";
            this.ruanjianbangzhuToolStripMenuItem.Click += new System.EventHandler(this.ruanjianbangzhuToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("宋体", 48F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Lime;
            this.label1.Location = new System.Drawing.Point(40, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 90);
            this.label1.TabIndex = 1;
            this.label1.Text = "000000";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("宋体", 48F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Lime;
            this.label2.Location = new System.Drawing.Point(500, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(420, 90);
            this.label2.TabIndex = 2;
            this.label2.Text = "000000";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form2main
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form2main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重软件";
            this.Load += new System.EventHandler(this.Form2main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem chengzhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chengmaozhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chengpizhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zhongjimaozhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shougongludanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aaliangshishougongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zhongjipizhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liangshimaozhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liangshipizhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qiyemaozhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qiyepizhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jiluToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caiwuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yucunkuanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pinmingjiageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shezhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shujuhuifuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tongxunshezhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zongheshezhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shoufeishezhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bangdanshezhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yuanchenglianwangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem daochutaozhangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shipinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yingpanluxiangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bangzhuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ruanjianbangzhuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem piliangdayinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shanchujiluToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jiluchaxunToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
    }
}
