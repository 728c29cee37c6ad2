/*
 * Window for managing customer contracts that hold prepaid money or prepaid tonnage in the
 * yucunkuan table. On load it adds any missing columns and enables buttons from the shared login
 * settings on Form1denglu.main. It then calls data(), which queries contracts into dtInfo;
 * InitDataSet and LoadData show dtInfo twenty rows at a time through bdsInfo. The other handlers
 * read the selected grid row by column position and open detail, print, edit or export windows,
 * and edits go straight back to the database as SQL text built from escaped strings. The
 * quanbukehu and tiaojian fields are set by refresh and search, and they steer every later data()
 * query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;

namespace JALBELIO
{
    /// <summary>
    /// 用于预存款管理窗体
    /// </summary>
    public class Yucunkuan : ImeForm
    {
        private System.ComponentModel.IContainer components;
        private DataSet ds = new DataSet();
        private DataGridView dgvInfo;
        /// <summary>
        /// Holds the whole result of the last data() query. Once InitDataSet has run, the grid
        /// shows a page copy made by LoadData instead of this table, so nMax and paging are
        /// measured against it.
        /// </summary>
        private DataTable dtInfo = new DataTable();
        /// <summary>
        /// Wraps only the current page table. The record buttons on bdnInfo therefore move within
        /// one page, and page changes go through the 上一页 and 下一页 labels.
        /// </summary>
        private BindingSource bdsInfo;
        private BindingNavigator bdnInfo;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripLabel toolStripLabe4;
        private ToolStripTextBox txtCurrentPage;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel lblPageCount;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel7;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton9;
        private ToolStripLabel toolStripLabel10;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton4;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton10;
        private ToolStripMenuItem toolStripMenuItem_0;
        private ToolStripMenuItem toolStripMenuItem_1;
        private ToolStripMenuItem toolStripMenuItem_2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton3;
        private ToolStripLabel toolStripLabel6;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabel9;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItem_3;
        private ToolStripMenuItem toolStripMenuItem_4;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripLabel toolStripLabel11;
        private ToolStripButton toolStripButton7;
        private ToolStripLabel toolStripLabel12;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;

        private int pageSize;//每页显示几条记录
        private int nMax;//记录(行)总数
        private int pageCount;//总共需要几页
        private int pageCurrent;//当前第几页
        /// <summary>
        /// Index in dtInfo of the next row LoadData will copy. After a page loads it points just
        /// past that page, so the pager handlers set it again before each LoadData call.
        /// </summary>
        private int nCurrent;//数组下标
        /// <summary>
        /// False shows only contracts whose biaozhi is 正在执行, newest first. True shows every status,
        /// capped at 500 rows and sorted by customer. The refresh menu and the search set it to
        /// true, and nothing in this class sets it back to false.
        /// </summary>
        bool quanbukehu=false;
        ToolStripMenuItem toolStripMenuItem2;
        ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator14;
        ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        /// <summary>
        /// Extra filter text that data() appends unchanged after its own where part. It stays empty
        /// until a search runs, and it then stays in force for every later refresh.
        /// </summary>
        private string tiaojian = "";

        public Yucunkuan()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
       protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Yucunkuan));
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.bdnInfo = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabe4 = new System.Windows.Forms.ToolStripLabel();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lblPageCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.bdsInfo = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.contextMenuStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).BeginInit();
            this.bdnInfo.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInfo.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ContextMenuStrip = this.contextMenuStrip4;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInfo.Location = new System.Drawing.Point(5, 68);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new System.Drawing.Size(1045, 541);
            this.dgvInfo.TabIndex = 81;
            this.dgvInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvInfo_CellPainting);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripMenuItem_0,
            this.toolStripMenuItem_2,
            this.toolStripMenuItem_4,
            this.toolStripMenuItem_1,
            this.toolStripMenuItem_3});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(183, 458);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem1.Text = "刷新数据";
            this.toolStripMenuItem1.ToolTipText = "显示前500条曾录入过合同的客户合同记录";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem3.Text = "当日存录";
            this.toolStripMenuItem3.ToolTipText = "查询并导出某一天 客户存录现金明细";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem2.Text = "客户定价";
            this.toolStripMenuItem2.ToolTipText = "给不同客户定义不同的产品单价";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem_0
            // 
            this.toolStripMenuItem_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem_0.Image = ((System.Drawing.Image)(resources.GetObject("支出明细ToolStripMenuItem.Image")));
            this.toolStripMenuItem_0.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_0.Name = "支出明细ToolStripMenuItem";
            this.toolStripMenuItem_0.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem_0.Text = "过磅记录";
            this.toolStripMenuItem_0.ToolTipText = "查看选中合同客户的全部过磅记录";
            this.toolStripMenuItem_0.Click += new System.EventHandler(this.toolStripMenuItem_0_Click);
            // 
            // toolStripMenuItem_2
            // 
            this.toolStripMenuItem_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem_2.Image = ((System.Drawing.Image)(resources.GetObject("增加存款ToolStripMenuItem.Image")));
            this.toolStripMenuItem_2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_2.Name = "增加存款ToolStripMenuItem";
            this.toolStripMenuItem_2.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem_2.Text = "打印单据";
            this.toolStripMenuItem_2.ToolTipText = "预览充值转帐单据";
            this.toolStripMenuItem_2.Click += new System.EventHandler(this.toolStripMenuItem_2_Click);
            // 
            // toolStripMenuItem_4
            // 
            this.toolStripMenuItem_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem_4.Image = ((System.Drawing.Image)(resources.GetObject("修改磅单ToolStripMenuItem.Image")));
            this.toolStripMenuItem_4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_4.Name = "修改磅单ToolStripMenuItem";
            this.toolStripMenuItem_4.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem_4.Text = "修改合同";
            this.toolStripMenuItem_4.ToolTipText = "可对已录入，正在执行的合同，增减余额和备注，慎重操作！";
            this.toolStripMenuItem_4.Click += new System.EventHandler(this.toolStripMenuItem_4_Click);
            // 
            // toolStripMenuItem_1
            // 
            this.toolStripMenuItem_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem_1.Image = ((System.Drawing.Image)(resources.GetObject("存款明细ToolStripMenuItem.Image")));
            this.toolStripMenuItem_1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_1.Name = "存款明细ToolStripMenuItem";
            this.toolStripMenuItem_1.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem_1.Text = "删除合同";
            this.toolStripMenuItem_1.ToolTipText = "彻底删除,极度危险，如果删除正在执行的合同批次 会导致过磅数据，无法再关联到该批次号";
            this.toolStripMenuItem_1.Click += new System.EventHandler(this.toolStripMenuItem_1_Click);
            // 
            // toolStripMenuItem_3
            // 
            this.toolStripMenuItem_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem_3.Image = ((System.Drawing.Image)(resources.GetObject("关闭窗口ToolStripMenuItem.Image")));
            this.toolStripMenuItem_3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_3.Name = "关闭窗口ToolStripMenuItem";
            this.toolStripMenuItem_3.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem_3.Text = "关闭窗口";
            this.toolStripMenuItem_3.Click += new System.EventHandler(this.toolStripMenuItem_3_Click);
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = this.bindingNavigatorCountItem;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bdnInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bdnInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripLabe4,
            this.txtCurrentPage,
            this.toolStripLabel4,
            this.lblPageCount,
            this.toolStripSeparator6,
            this.toolStripLabel7,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.toolStripLabel8,
            this.toolStripLabel11,
            this.toolStripLabel12,
            this.toolStripComboBox1,
            this.toolStripButton11});
            this.bdnInfo.Location = new System.Drawing.Point(0, 612);
            this.bdnInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bdnInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bdnInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bdnInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = this.bindingNavigatorPositionItem;
            this.bdnInfo.Size = new System.Drawing.Size(1053, 33);
            this.bdnInfo.TabIndex = 84;
            this.bdnInfo.Text = "bindingNavigator1";
            this.bdnInfo.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bdnInfo_ItemClicked);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(42, 30);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 30);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 30);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 33);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(40, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 30);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 30);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 33);
            // 
            // toolStripLabe4
            // 
            this.toolStripLabe4.Name = "toolStripLabe4";
            this.toolStripLabe4.Size = new System.Drawing.Size(49, 30);
            this.toolStripLabe4.Text = "上一页";
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.MaxLength = 10;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(40, 33);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(14, 30);
            this.toolStripLabel4.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(14, 30);
            this.lblPageCount.Text = "0";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 33);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(49, 30);
            this.toolStripLabel7.Text = "下一页";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 33);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(0, 30);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(0, 30);
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(14, 30);
            this.toolStripLabel11.Text = ":";
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(99, 30);
            this.toolStripLabel12.Text = "   查询客户:";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.BackColor = System.Drawing.Color.Beige;
            this.toolStripComboBox1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripComboBox1.ForeColor = System.Drawing.Color.Red;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(190, 33);
            this.toolStripComboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox1_KeyDown);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(30, 30);
            this.toolStripButton11.ToolTipText = "可模糊输入客户名查询";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton1.ToolTipText = "以报表的形式打印当前正在执行的预存订单";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(46, 56);
            this.toolStripButton2.ToolTipText = "增加客户预存记录";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 56);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 56);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton5.ToolTipText = "把当前正在执行的预存订单记录导出到EXCEL";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel10,
            this.toolStripSeparator4,
            this.toolStripButton8,
            this.toolStripSeparator2,
            this.toolStripButton7,
            this.toolStripLabel6,
            this.toolStripButton13,
            this.toolStripSeparator14,
            this.toolStripButton6,
            this.toolStripSeparator9,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripButton9,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripSeparator8,
            this.toolStripButton3,
            this.toolStripSeparator10,
            this.toolStripButton5,
            this.toolStripSeparator11,
            this.toolStripButton12,
            this.toolStripSeparator13,
            this.toolStripLabel9,
            this.toolStripSeparator5,
            this.toolStripButton2,
            this.toolStripSeparator12,
            this.toolStripLabel3,
            this.toolStripButton10});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1053, 59);
            this.toolStrip1.TabIndex = 82;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(0, 56);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton8.ToolTipText = "设置　如：启用/关闭 预存款/预存吨 功能";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton7.ToolTipText = "将合同数据更新到远程服务器";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(113, 56);
            this.toolStripLabel6.Text = "  　　　　　　　　";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Enabled = false;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton13.ToolTipText = "进行客户卡到财务卡的特殊转账,仅财务和管理员可操作";
            this.toolStripButton13.Visible = false;
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton6.ToolTipText = "简单的说就是：查看选中客户，分别采购了那些货物";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click_1);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton4.ToolTipText = "查看选中的客户的全部合同明细信息，可删除录入错误的合同信息";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton9.ToolTipText = "查看选中合同客户的全部过磅记录";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(49, 56);
            this.toolStripButton3.ToolTipText = "显示所有合同余额不足20%的客户";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(58, 56);
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(89, 56);
            this.toolStripLabel9.Text = "              ";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(65, 56);
            this.toolStripLabel3.Text = "　　      ";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(50, 56);
            this.toolStripButton10.ToolTipText = "关闭本窗口";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem4.Image")));
            this.toolStripMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(182, 48);
            this.toolStripMenuItem4.Text = "正在执行";
            this.toolStripMenuItem4.ToolTipText = "极度危险的操作！";
            this.toolStripMenuItem4.Visible = false;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // Yucunkuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 645);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.bdnInfo);
            this.Controls.Add(this.dgvInfo);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Yucunkuan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "合同客户管理-------本功能需要【订制版】加密狗 普通用户仅提供试用";
            this.Load += new System.EventHandler(this.Yucunkuan_Load);
            this.Activated += new System.EventHandler(this.Yucunkuan_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Yucunkuan_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Yucunkuan_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 根据预存款/预存吨的启用状态设置界面按钮，并载入数据
        /// </summary>
        public void jiemianshezhi()
        {
            // When both prepaid money and prepaid tonnage are switched off, every contract action
            // is disabled. data() still runs afterwards, so the grid fills in either case.
            if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "0")
            {
                toolStripButton12.Enabled = false;
                toolStripButton7.Enabled = false;
                toolStripButton6.Enabled = false;
                toolStripButton4.Enabled = false;
                toolStripButton9.Enabled = false;
                toolStripButton1.Enabled = false;
                toolStripButton5.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripMenuItem_0.Enabled = false;
                toolStripMenuItem_1.Enabled = false;
                toolStripMenuItem_4.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripMenuItem1.Enabled = false;
                toolStripButton13.Enabled = false;
            }
            else
            {
                // toolStripButton13 is only touched when bei6jin is "11"; otherwise it keeps the
                // disabled state it gets from the designer. Under "11" it also needs
                // qiyongyucunkuan and zhuanzhang both set to "1".
                if (Form1denglu.main.bei6jin == "11")
                {
                    if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.zhuanzhang == "1")
                    {
                        toolStripButton13.Enabled = true;
                    }
                    else
                    {
                        toolStripButton13.Enabled = false;
                    }
                }
                toolStripButton6.Enabled = true;
                toolStripButton12.Enabled = true;
                toolStripButton7.Enabled = true;
                toolStripButton3.Enabled = true;
                toolStripButton4.Enabled = true;
                toolStripButton9.Enabled = true;
                toolStripButton1.Enabled = true;
                toolStripButton5.Enabled = true;
                toolStripButton2.Enabled = true;
                toolStripMenuItem_0.Enabled = true;
                toolStripMenuItem_1.Enabled = true;
                toolStripMenuItem_4.Enabled = true;
                toolStripMenuItem1.Enabled = true;
            }
            // Load calls this before its permission checks, so those checks can switch off what is
            // enabled here. Calling this method again later would turn those items back on.
            data();
        }

        /// <summary>
        /// 窗体载入时，初始该窗体中控件的相关属性与设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Yucunkuan_Load(object sender, EventArgs e)
        {
            try
            {
                // If the icon file is missing or unreadable, the exception is ignored and the form
                // keeps its default icon.
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }

            try
            {
                // Probes for the linshizhanghu column by selecting it. Any exception is taken to
                // mean the column is missing, and the schema patch below then runs.
                string q = "select top 1 linshizhanghu from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, q));
            }
            catch
            {
                try
                {
                    // q1 adds the column with a default for new rows. q2 then writes '_' into the
                    // rows that already existed, so every row holds a value.
                    string q1 = "alter table yucunkuan add linshizhanghu nvarchar(30) default '_'";
                    string q2 = "update yucunkuan set linshizhanghu='_'";
                    // For a Jet connection the patch goes to the main file and to its copy under
                    // shezhi, reached by swapping the data\\db1.mdb path segment. Other
                    // connections patch the main database, strDSNbendi and strDSNbendi's shezhi
                    // copy. Each target has its own try, so one failing target does not stop the
                    // rest.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q2);
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q2);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            try
            {
                // Same probe-and-patch pattern for the profit and loss columns. Only sunyijine is
                // probed, so sunyijine and sunyidun are always added together and both start at
                // zero.
                string q = "select top 1 sunyijine from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, q));
            }
            catch
            {
                try
                {
                    string q1 = "alter table yucunkuan add sunyijine float default 0,sunyidun float default 0";
                    string q2 = "update yucunkuan set sunyijine='0',sunyidun='0'";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q2);
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, q2);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), q2);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            try
            {
                // When the in-memory bjingR equals 255, every jinchuhuo row is set to '1.5'. Any
                // other value leaves the table untouched.
                if (Form1denglu.main.bjingR == 255)
                {
                    try
                    {
                        string q = "UPDATE jinchuhuo set bjingR='1.5'";
                        AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, q);
                    }
                    catch { }
                }
            }
            catch (Exception) { }
            try
            {
                // A bdkuanjin above 1 is reset to 0.2 in memory and written into every jinchuhuo
                // row. Values at or below 1 are left as they are.
                if (Form1denglu.main.bdkuanjin > 1)
                {
                    Form1denglu.main.bdkuanjin = 0.2;
                    string q = "update jinchuhuo set bdkuanjin='" + Form1denglu.main.bdkuanjin + "' ";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q);
                }
            }
            catch { }
            if (Form1denglu.main.bei6jin== "11")
            {
                // The transfer button and the 当日存录 menu item become visible only under bei6jin
                // "11", and only for a login name that contains 财务 or equals 管理员.
                if (Form1denglu.main.name.Contains("财务") || Form1denglu.main.name=="管理员")
                {
                    this.toolStripButton13.Visible = true;
                    this.toolStripMenuItem3.Visible = true;
                }
            }
            // The remote upload button shows only when qiyongyuancheng is "1". toolStripLabel6 is
            // blank padding whose width changes so the toolbar keeps its spacing either way.
            if (Form1denglu.main.qiyongyuancheng == "1")
            {
                toolStripButton7.Visible = true;
                toolStripLabel6.Text = "                                    ";
            }
            else
            {
                toolStripLabel6.Text = "                                            ";
                toolStripButton7.Visible = false;
            }
            try
            {
                // Offers customer names from danweis as suggestions while typing in the search
                // box. If that fails, the box works as plain text entry.
                this.toolStripComboBox1.AutoCompleteCustomSource = Form1denglu.main.danweis;
                this.toolStripComboBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.toolStripComboBox1.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
            catch
            { }
            if (Form1denglu.main.shouquan||Form1denglu.main.sanhao=="99")
            {
                this.Text = "合同客户管理-------已开通授权";
            }
            // This must run before the permission checks below, because jiemianshezhi enables
            // items that those checks may need to disable again.
            jiemianshezhi();
            // Users who are neither 管理员 nor flagged for hetongguanli lose settings, add, weighing
            // records, delete, edit and refresh, even if jiemianshezhi enabled them.
            if (!(Form1denglu.main.name == "管理员" || Form1denglu.main.hetongguanli== "1"))
            {
                toolStripButton8.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripMenuItem_0.Enabled = false;
                toolStripMenuItem_1.Enabled = false;
                toolStripMenuItem_4.Enabled = false;
                toolStripMenuItem1.Enabled = false;
            }
            else
            {
                toolStripButton8.Enabled = true;
            }
            #region  增加客户与修改
            if (!Form1denglu.main.wuquanbuxian)
            {
                this.toolStripMenuItem2.Enabled = false;
            }
            // This if/else assigns Enabled in both branches, so it decides the final state of
            // toolStripMenuItem2 whatever the wuquanbuxian check above set.
            if (Form1denglu.main.zengjiadanwei != "0" && !(Form1denglu.main.name == "管理员")&& !(Form1denglu.main.name == "[财务]"))
            {
                this.toolStripMenuItem2.Enabled = false;
            }
            else
            {
                this.toolStripMenuItem2.Enabled = true;
            }
            // This runs after the earlier checks, so sanhao "99" disables these items even for
            // 管理员.
            if (Form1denglu.main.sanhao == "99")
            {
                toolStripButton8.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripMenuItem_1.Enabled = false;
                toolStripMenuItem_4.Enabled = false;
            }
            #endregion

            if (Form1denglu.main.kehuliandanjia == "1")
            {
                toolStripMenuItem2.Visible = true;
                // The tooltip is built from the configured display names for customer and product,
                // not from fixed text.
                toolStripMenuItem2.ToolTipText = "修改" + Form1denglu.main.danweiname + "关联" + Form1denglu.main.pinmingname + "的定价";
            }
            else
            {
                toolStripMenuItem2.Visible = false;
            }
        }

        public void data()
        {
            try
            {
                string sql;
                // The column order here fixes the grid column indexes used across this class: 0
                // danwei, 1 pinming, 4 yudun, 7 yukuan, 8 cunkuanriqi, 9 biaozhi, 10 beizhu, 12
                // yucunliushui, 18 and 19 profit and loss. Reordering this list breaks every
                // handler that reads dgvInfo by index.
                sql = @"select distinct danwei,pinming,bencicundun,shangciyudun,yudun,bencicunkuan,shangciyue,
                    yukuan,cunkuanriqi,biaozhi,beizhu,caozuoyuan,yucunliushui,yukuantixing,tixing,yuduntixing,tixingdun,
                    leibie,sunyijine,sunyidun from yucunkuan ";
                if (!quanbukehu)
                {
                    sql = sql + " where biaozhi= '正在执行' ";
                    if (Form1denglu.main.yuncangflg)
                    {
                        // With yuncangflg set, rows whose beizhu equals either of these two fixed
                        // values are left out.
                        sql = sql + " and beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    // In this branch tiaojian always follows a where clause, so only a filter that
                    // starts with and fits here.
                    sql = sql + tiaojian + " order by cunkuanriqi desc";
                }
                else
                {
                    // In the all-customers branch a where clause exists only when yuncangflg is
                    // set. This is why the search handlers choose between " and" and " where" from
                    // that flag.
                    if (Form1denglu.main.yuncangflg)
                    {
                        sql = sql + " where beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    sql = sql + tiaojian + " order by danwei,cunkuanriqi desc";
                    // Turns the select into distinct top 500, so at most the first 500 rows by
                    // customer name and newest date come back.
                    sql = sql.Replace("distinct danwei,", " distinct top 500 danwei,");
                }
                 
                dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,sql);

                // Binds the full table first so the grid has all twenty columns for the layout
                // settings below. InitDataSet at the end then swaps in the first page.
                dgvInfo.DataSource = dtInfo;
                dgvInfo.Columns[0].HeaderText = Form1denglu.main.danweiname;
                dgvInfo.Columns[0].Width = 200;
                // Columns 1 to 4 (product, tons deposited, balance after deposit, tons remaining)
                // show only when prepaid tonnage is on.
                if (Form1denglu.main.qiyongyucundun== "1")
                {
                    dgvInfo.Columns[1].Visible = true;
                    dgvInfo.Columns[1].Width = 140;
                    dgvInfo.Columns[1].HeaderText = Form1denglu.main.pinmingname;
                    dgvInfo.Columns[2].Visible = true;
                    dgvInfo.Columns[2].Width = 115;
                    dgvInfo.Columns[2].HeaderText = "存入:吨";
                    dgvInfo.Columns[3].Visible = true;
                    dgvInfo.Columns[3].Width = 120;
                    dgvInfo.Columns[3].HeaderText = "存后余额";
                    dgvInfo.Columns[4].Visible = true;
                    dgvInfo.Columns[4].Width = 130;
                    dgvInfo.Columns[4].HeaderText = "当前剩余:吨";
                }
                else
                {
                    dgvInfo.Columns[1].Visible = false;
                    dgvInfo.Columns[2].Visible = false;
                    dgvInfo.Columns[3].Visible = false;
                    dgvInfo.Columns[4].Visible = false;
                }
                // Columns 5 to 7 (money deposited, balance after deposit, money remaining) show
                // only when prepaid money is on.
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    dgvInfo.Columns[5].Visible = true;
                    dgvInfo.Columns[5].Width = 115;
                    dgvInfo.Columns[5].HeaderText = "存入:元";
                    dgvInfo.Columns[6].Visible = true;
                    dgvInfo.Columns[6].Width = 130;
                    dgvInfo.Columns[6].HeaderText = "存后余额";
                    dgvInfo.Columns[7].Visible = true;
                    dgvInfo.Columns[7].Width = 130;
                    dgvInfo.Columns[7].HeaderText = "当前剩余:元";
                }
                else
                {
                    dgvInfo.Columns[5].Visible = false;
                    dgvInfo.Columns[6].Visible = false;
                    dgvInfo.Columns[7].Visible = false;
                }
                dgvInfo.Columns[8].HeaderText = "合同日期";
                dgvInfo.Columns[8].Width = 130;
                dgvInfo.Columns[9].Width = 105;
                dgvInfo.Columns[9].HeaderText = "状态";
                dgvInfo.Columns[10].Width = 150;
                dgvInfo.Columns[10].HeaderText = "备注";
                dgvInfo.Columns[11].Width = 105;
                dgvInfo.Columns[11].HeaderText = "经办人员";
                dgvInfo.Columns[12].Width = 105;
                dgvInfo.Columns[12].HeaderText = "合同批次"; 
                dgvInfo.Columns[13].Width = 105;
                dgvInfo.Columns[13].HeaderText = "余额提醒";
                dgvInfo.Columns[14].Width = 105;
                dgvInfo.Columns[14].HeaderText = "授信额度";
                dgvInfo.Columns[15].Width = 105;
                dgvInfo.Columns[15].HeaderText = "余额提醒";
                dgvInfo.Columns[16].Width = 105;
                dgvInfo.Columns[16].HeaderText = "授信额度";
                // With prepaid money off, its reminder and credit columns 13 and 14 and the money
                // profit and loss column 18 are hidden. The tonnage check below hides 15, 16 and
                // 19 in the same way.
                if (Form1denglu.main.qiyongyucunkuan == "0")
                {
                    dgvInfo.Columns[13].Visible = false;
                    dgvInfo.Columns[14].Visible = false;
                    dgvInfo.Columns[18].Visible = false;
                }
                if (Form1denglu.main.qiyongyucundun == "0")
                {
                    dgvInfo.Columns[15].Visible = false;
                    dgvInfo.Columns[16].Visible = false;
                    dgvInfo.Columns[19].Visible = false;
                }
                // leibie in column 17 is always hidden, although it still gets a header.
                dgvInfo.Columns[17].Visible = false;
                dgvInfo.Columns[17].Width = 105;
                dgvInfo.Columns[17].HeaderText = "类别";
                dgvInfo.Columns[18].Width = 105;
                dgvInfo.Columns[18].HeaderText = "损益:元";
                dgvInfo.Columns[19].Width = 105;
                dgvInfo.Columns[19].HeaderText = "损益:吨";
                InitDataSet();
               
            }
            catch (Exception)
            {
                // Any failure of the query or the layout lands here, not only a missing column.
                // This path adds yuduntixing and yukuantixing and zeroes them; the ALTER throws
                // quietly if they already exist. The grid is not refreshed in this call.
                try
                {
                    string sql1;
                    sql1 = "alter table[yucunkuan] add [yuduntixing] float default 0,[yukuantixing] float default 0";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,sql1);
                    sql1 = "update yucunkuan set yukuantixing = 0,yuduntixing = 0";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,sql1);


                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// 点击"关闭"按钮时，关闭当前窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets paging for a fresh dtInfo: 20 rows per page, page 1, start row 0, then loads the
        /// first page. Example: 45 rows give 45 / 20 = 2 full pages, and the remainder of 5 adds
        /// one more, so pageCount is 3.
        /// </summary>
        private void InitDataSet()
        {
            //每页需要显示的记录数
            pageSize = 20;
            //总记录数
            nMax = dtInfo.Rows.Count;
            // The total label counts the whole query result, not just the visible page.
            toolStripLabel11.Text = "合计:" + nMax.ToString() + " 条";
            //总共需要几页
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0)
            {
                pageCount++;
            }
            //当前第几页
            pageCurrent = 1;
            //数据集中当前的数据索引
            nCurrent = 0;

            LoadData();
        }

        /// <summary>
        /// Copies rows nCurrent up to nEnd of dtInfo into an empty clone and binds it. The last
        /// page ends at nMax, and other pages end at pageSize times pageCurrent. Example: 45 rows
        /// on page 3 means nCurrent 40 and nEnd 45, so rows 40 to 44 are shown.
        /// </summary>
        private void LoadData()
        {
            int index = 0;
            int nEnd = 0;
            // Clone copies the columns only, so the page table starts empty with the same schema.
            DataTable dt = dtInfo.Clone();
            //如果当前页是最后一页
            if (pageCurrent >= pageCount)
            {
                // With no rows pageCount is 0, so page 1 counts as the last page and nEnd is 0.
                // The result is an empty page and a page count label of 0.
                nEnd = nMax;
            }
            else
            {
                nEnd = pageSize * pageCurrent;
            }
            index = nCurrent;
            //设置每页总记录数和总页数
            lblPageCount.Text = pageCount.ToString();
            //设置当前第几页
            txtCurrentPage.Text = System.Convert.ToString(pageCurrent);
            for (int i = index; i < nEnd; i++)
            {
                dt.ImportRow(dtInfo.Rows[i]);
                // nCurrent moves with each copied row, so after the loop it points just past this
                // page.
                nCurrent++;
            }

            // The navigator and the grid are pointed at the new page table each time, so the
            // position counter restarts at 1 on every page.
            this.bdsInfo.DataSource = dt;
            this.bdnInfo.BindingSource = bdsInfo;
            this.dgvInfo.DataSource = bdsInfo;
        }

        /// <summary>
        /// 点击"增加帐存款"按钮时打开【增加帐存款】窗口,增加客户预存记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Opens the add-deposit dialog with a fixed argument. The grid is not reloaded when
            // the dialog closes, so a new contract appears only after a later refresh.
            Zengjiayucunkuan zjyck = new Zengjiayucunkuan("无wuwu");
            zjyck.ShowDialog();
        }

        /// <summary>
        /// 点击"支出明细"按钮时，打开【查看支出明细】窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count<= 0)
            {

                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Passes the customer name from column 0 and the contract batch number from column
                // 12. Failures such as a missing current cell are swallowed without a message.
                Zhichumingxi zcmx = new Zhichumingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                zcmx.ShowDialog();
            }
            catch
            {   }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count <= 0)
                {

                    MessageBox.Show("请先点[查询]出记录结果后，方可导出到Excel");
                    return;
                }

                string sql;
                // Exports tonnage columns when prepaid tonnage is on, otherwise money columns. The
                // query is rebuilt from the table, so it ignores the search filter and the grid
                // page and always exports only 正在执行 contracts.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    sql = "select danwei as 客户,pinming as " + Form1denglu.main.pinmingname + ",bencicundun as 本笔存入,shangciyudun as 存后余额,yudun as 当前剩余,sunyijine as 损益,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where biaozhi= '正在执行' ";
                }
                else
                {
                    sql = "select danwei as 客户,bencicunkuan as 本笔存入,shangciyue as 存后余额,yukuan as 当前剩余,sunyijine as 损益,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where biaozhi= '正在执行' ";
                }
                if (Form1denglu.main.yuncangflg)
                {
                    sql = sql + " and beizhu <> '13900000000' and beizhu <> '369369' ";
                }
                sql = sql + " order by cunkuanriqi desc";

                string fileName; //文件名
                // Exports always go to this fixed folder, which is created on first use.
                if (!Directory.Exists(@"D:\地磅软件导出EXCEL\客户合同查询"))
                {
                    Directory.CreateDirectory(@"D:\地磅软件导出EXCEL\客户合同查询");
                }
                // The file name ends in a timestamp down to the second, so each export gets its
                // own file.
                fileName = @"客户合同明细" + System.DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                string daoc = "查询导出日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分");
                DataTable LT = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,sql);
                NpoiToExcel.Export(LT, "            客户合同明细", daoc, @"D:\地磅软件导出EXCEL\客户合同查询\" + fileName + ".xls", false);
                //打开导出的Excel文件
                if (File.Exists(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", fileName + ".xls")))
                {
                    // Opens the exported workbook with whatever program the shell associates with
                    // .xls files.
                    System.Diagnostics.Process.Start(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", fileName + ".xls"));
                }
            }
            catch
            { }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count <= 0)
                {

                    MessageBox.Show("没有数据!");
                    return;
                }

                string s = "yukuanbaobiao";
                string sql;
                // The report reads the table directly, not the grid, with the same active-only and
                // yuncangflg rules used by data().
                sql = "select danwei,yudun,yukuan,shangciyue,shangciyudun,cunkuanriqi,caozuoyuan,beizhu,bencicundun,bencicunkuan,sunyijine from yucunkuan where biaozhi= '正在执行' ";
                if (Form1denglu.main.yuncangflg)
                {
                    sql = sql + " and beizhu <> '13900000000' and beizhu <> '369369' ";
                }
                sql = sql + " order by cunkuanriqi desc";
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,sql);
                // yukuanbaobiao selects which report layout MaopiHuizong shows for this table.
                MaopiHuizong MH = new MaopiHuizong(s, dt, "");
                MH.ShowDialog();
            }
            catch
            {
                // Any failure, including a query or report error, is reported as finding nothing.
                MessageBox.Show("没有查询到内容！");
            }
        }
        //表格自动编号
        private void dgvInfo_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Handles only row header cells (column index below 0) of real rows. They are painted
            // normally, and then a row number is drawn on top.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rectangle = e.CellBounds;
                rectangle.Inflate(-2, -2);
                // Numbers are RowIndex plus one within the bound page, so row 0 shows 1 and every
                // page starts again at 1.
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font, rectangle, e.CellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Marking the paint as handled stops the grid from drawing over the number.
                e.Handled = true;
            }

        }

        /// <summary>
        /// 点击"存款明细"按钮时，打开【查看存款明细】窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count<= 0)
            {

                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Only the customer name is passed, so the detail window is keyed by customer
                // rather than by the selected contract batch.
                Cunkuanmingxi ckmx = new Cunkuanmingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                ckmx.ShowDialog();
            }
            catch
            {   }
        }

        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "关闭")
                {
                    Close();
                }
                // 上一页 and 下一页 are plain labels on the navigator; clicking them raises ItemClicked,
                // and the handler matches them by their text. Changing the label text breaks
                // paging.
                if (e.ClickedItem.Text == "上一页")
                {
                    // Example: going back from page 2 to page 1 sets nCurrent to 20 times 0, which
                    // is 0.
                    pageCurrent--;
                    if (pageCurrent <= 0)
                    {
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();

                }
                if (e.ClickedItem.Text == "下一页")
                {
                    // Example: going forward from page 1 to page 2 sets nCurrent to 20. With 45
                    // rows, LoadData then shows rows 20 to 39.
                    pageCurrent++;
                    if (pageCurrent > pageCount)
                    {
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();

                }
            }
            catch { }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region  ##################secc

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal, and this form is not reloaded after it closes.
            Yuncunshezhi Yuncunshezhireoo = new Yuncunshezhi();
            Yuncunshezhireoo.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 重新打印执行单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_2_Click(object sender, EventArgs e)
        {

            if (dgvInfo.CurrentCell == null)
            {
                return;
            }
            // Column 12 holds the contract batch number, which identifies the record to print.
            string yucunliushuihao = dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString();
            // Fills the local emp table first, because the report below reads its data from there.
            yucuntianchong(yucunliushuihao);
            //绑定报表打印类型
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi,"select * from emp");

            //启动公磅单显示界面
            MaopiView MV = new MaopiView("yulan", "Yucunkuandan1", dt, yucunliushuihao, "1", "leixing");
            // Opens a preview of the Yucunkuandan1 layout for this batch number, using the emp
            // rows just loaded.
            MV.ShowDialog();
        }
        //报表打印填充数据
        public void yucuntianchong(string yucunliushui)
        {
            try
            {
                // Copies the contract fields into the local emp table that the print layout reads.
                // If several rows share the batch number, the values of the last row remain.
                string q = "select * from yucunkuan where yucunliushui='" + YinhaoZhuanyi(yucunliushui) + "'";
                DataTable dt4 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,q);
                foreach (DataRow dr in dt4.Rows)
                {
                    // Reuses emp's weighing-slip columns: bei1 takes the remark, feiyong the
                    // remaining money, maozhong the amount deposited, pizhong the balance after
                    // deposit, jingzhong the profit and loss, and maozhongsibang the operator.
                    string sql = "update emp set bei1='" + YinhaoZhuanyi(dr["beizhu"].ToString()) + "',liushuihao='" + YinhaoZhuanyi(dr["yucunliushui"].ToString()) + "',feiyong='" + YinhaoZhuanyi(dr["yukuan"].ToString()) +
                     "',maozhong='" + YinhaoZhuanyi(dr["bencicunkuan"].ToString()) + "',pizhong='" + YinhaoZhuanyi(dr["shangciyue"].ToString()) + "',jingzhong='" + YinhaoZhuanyi(dr["sunyijine"].ToString()) + "',";
                    sql = sql + "riqi='" + Convert.ToDateTime(dr["cunkuanriqi"]).ToString("yyyy-MM-dd HH:mm:ss") + "',danwei='" + YinhaoZhuanyi(dr["danwei"].ToString()) + "',";
                    sql = sql + "gongsiname='" + YinhaoZhuanyi(Form1denglu.main.gongsiname) + "',maozhongsibang='" + YinhaoZhuanyi(dr["caozuoyuan"].ToString()) + "'";
                    // The update has no where clause, so every row in the local emp table receives
                    // these values.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi,sql);
                }
            }
            catch { }
        }
        /// <summary>
        /// 显示正在执行订单客户全部支出明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_0_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Same window and the same customer and batch arguments as toolStripButton9_Click.
                Zhichumingxi zcmx = new Zhichumingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                zcmx.ShowDialog();
            }
            catch
            {   }
        }
        /// <summary>
        /// 直接删除订单记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_1_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Opens the same per-customer contract detail window as toolStripButton4_Click_1.
                Cunkuanmingxi ckmx = new Cunkuanmingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                ckmx.ShowDialog();
            }
            catch
            {   }
        }
        /// <summary>
        /// 余额提醒充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Opens the low-balance reminder window, which works on its own without needing a
            // selected row.
            Tixingchongzhi Tixingchongzhi11 = new Tixingchongzhi();
            Tixingchongzhi11.ShowDialog();
        }
        /// <summary>
        /// 查看选中客户的采购货物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Passes only the customer name from column 0 to the purchase summary window.
                Kuaisuduizhang Kuaisuduizhang22 = new Kuaisuduizhang(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                Kuaisuduizhang22.ShowDialog();
            }
            catch { }

        }
        //窗口关闭按钮无法关闭解决方案
        private void toolStripMenuItem_3_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }
        /// <summary>
        /// 修改合同剩余余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_4_Click(object sender, EventArgs e)
        {
            // Clears the backup table before each edit. yucunkuanlinshi then holds only the rows
            // touched by this edit.
            if (dgvInfo.Rows.Count == 0)
            {
                return;
            }
            try
            {
                try
                {
                    //合同临时表
                    string rw1 = "DELETE FROM yucunkuanlinshi";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, rw1);
                }
                catch
                {
                    // A failed DELETE is taken to mean the backup table does not exist, so it is
                    // created; if creation fails too, the edit still goes ahead.
                    try
                    {
                        string q = "CREATE TABLE [yucunkuanlinshi] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(30),[pinming] nvarchar(30),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(8),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime,[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10))";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q);
                    }
                    catch { }
                }
                xiugaiyueeee();
            }
            catch
            { }
        }
        private void xiugaiyueeee()// xiugai yueer
        {
            try
            {
                 if (dgvInfo.Rows.Count <= 0)
                {

                    MessageBox.Show("没有数据!");
                    return;
                }
                string danwei = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                double yue = 0;
                // When prepaid money is on, it takes precedence: the balance comes from money
                // column 7 even if tonnage is also on. Otherwise it comes from tonnage column 4.
                if (Form1denglu.main.qiyongyucunkuan != "0")
                {
                    yue = Convert.ToDouble(dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                }
                else
                {
                    yue = Convert.ToDouble(dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                }
                //插入备份记录
                xiancharulinshibiao();

                string[] a = new string[5];
                // The dialog gets the customer, batch number, current balance, contract date,
                // product and remark of the selected row. The backup rows are already written
                // before it opens, even if the user makes no change.
                a1111buchong a11 = new a1111buchong(danwei, dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString(), yue, dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                // The dialog returns its results in a: a[0] is the amount to add to the balance,
                // and a[1] is the new remark.
                a11.ShowDialog(this, ref a);
                // A null a[0] converts to 0 and is treated as no change. Non-numeric text throws
                // and ends in the outer message.
                if (Convert.ToDouble(a[0]) != 0)
                {
                    string sql = "select yucunliushui,yukuan,yudun,biaozhi from yucunkuan ";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // Jet needs date literals wrapped in #, and other providers take a quoted
                        // string. Both select every row of this customer dated on or after the
                        // selected contract.
                        sql = sql + " where cunkuanriqi >= #" + YinhaoZhuanyi(dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "# and danwei='" + YinhaoZhuanyi(danwei) + "' ";
                    }
                    else
                    {
                        sql = sql + " where cunkuanriqi >= '" + YinhaoZhuanyi(dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and danwei='" + YinhaoZhuanyi(danwei) + "' ";
                    }
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        // With tonnage on, only rows for the same product are adjusted.
                        sql = sql + "  and pinming='" + YinhaoZhuanyi(dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                    }
                    try
                    {
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        foreach (DataRow dr in dt.Rows)
                        {

                            if (Form1denglu.main.qiyongyucunkuan != "0")
                            {
                                // Each matched row gets the same change added to its own balance.
                                // Example: a[0] "-300" on a row holding 1000 stores 700.
                                double yue1 = Convert.ToDouble(a[0]) + Convert.ToDouble(dr[1]);
                                string sql2 = "UPDATE yucunkuan set yukuan = '" + yue1 + "',beizhu='" + YinhaoZhuanyi(a[1]) + "' where danwei='" + YinhaoZhuanyi(danwei) + "' and yucunliushui='" + YinhaoZhuanyi(dr[0].ToString()) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);

                                // Only an active contract also overwrites the customer's balance
                                // in the danwei table, so danwei mirrors the contract currently in
                                // force.
                                if (dr[3].ToString() == "正在执行")
                                {
                                    string sql3 = "UPDATE danwei set yukuan = '" + yue1 + "' where danweiname = '" + YinhaoZhuanyi(danwei) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                }
                            }
                            else
                            {
                                double yue1 = Convert.ToDouble(a[0]) + Convert.ToDouble(dr[2]);
                                string sql2 = "UPDATE yucunkuan set yudun = '" + yue1 + "',beizhu='" + YinhaoZhuanyi(a[1]) + "' where danwei='" + YinhaoZhuanyi(danwei) + "' and yucunliushui='" + YinhaoZhuanyi(dr[0].ToString()) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);

                                if (dr[3].ToString() == "正在执行")
                                {
                                    string sql3 = "UPDATE danwei set yudun = '" + yue1 + "' where danweiname='" + YinhaoZhuanyi(danwei) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                }
                            }
                        }
                    }
                    catch (Exception EE)
                    {
                        // An error is shown, but the completion message and the refresh below
                        // still run.
                        MessageBox.Show(EE.ToString());
                    }
                    MessageBox.Show("修改执行完毕!");
                    data();
                }
            }
            catch
            {
                MessageBox.Show("没有查询到内容！");
            }
        }
        //修改钱插入备份列表
        private void xiancharulinshibiao()
        {
            try
            {
                // Uses the same customer, date and product filter as xiugaiyueeee, so the backup
                // covers exactly the rows that the edit adjusts.
                string sql = "select danwei,yucunliushui,yukuan,yudun,cunkuanriqi,bencicundun,bencicunkuan,caozuoyuan,beizhu,biaozhi,pinming from yucunkuan ";
                string danwei = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql = sql + " where cunkuanriqi >= #" + YinhaoZhuanyi(dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "# and danwei='" + YinhaoZhuanyi(danwei) + "' ";
                }
                else
                {
                    sql = sql + " where cunkuanriqi >= '" + YinhaoZhuanyi(dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and danwei='" + YinhaoZhuanyi(danwei) + "' ";
                }
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    sql = sql + " and pinming='" + YinhaoZhuanyi(dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    string s = "INSERT INTO yucunkuanlinshi(danwei,yucunliushui,yukuan,yudun,cunkuanriqi,bencicundun,bencicunkuan,caozuoyuan,beizhu,biaozhi,pinming)values";
                    // Numbers and dates are turned into text with the current culture and inserted
                    // as quoted strings, so the database has to parse that format back.
                    s = s + "('" + YinhaoZhuanyi(dr[0].ToString()) + "','" + YinhaoZhuanyi(dr[1].ToString()) + "','" + Convert.ToDouble(dr[2]) + "','" + Convert.ToDouble(dr[3]) + "','" +
                    Convert.ToDateTime(dr[4]) + "','" + Convert.ToDouble(dr[5]) + "','" + Convert.ToDouble(dr[6]) + "','" + YinhaoZhuanyi(dr[7].ToString()) + "','" + YinhaoZhuanyi(dr[8].ToString()) + "','" + YinhaoZhuanyi(dr[9].ToString()) + "','" + YinhaoZhuanyi(dr[10].ToString()) + "')";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,s);
                }
            }
            catch (Exception  re)
            { System.Windows.Forms.MessageBox.Show(re.ToString()); }
        }
        //SQL文本常量中的单引号转义
        private static string YinhaoZhuanyi(string s)
        {
            // Doubles single quotes so the value stays inside a SQL string literal, and turns null
            // into an empty string. Example: a'b becomes a''b.
            return s == null ? "" : s.Replace("'", "''");
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Random jiUDsjf666 = new Random();
            // Next(1, 10) returns 1 to 9, so only 8 or 9 pass the check below, which is about two
            // clicks in nine.
            int ssss = jiUDsjf666.Next(1, 10);
            if (ssss > 7)
            {
                string fg33 = "select danwei,yucunliushui from yucunkuan where biaozhi= '正在执行' ";
                string s = "";
                try
                {
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, fg33);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // On those clicks every customer with an active contract gets
                        // danwei.liushui set to that contract's batch number; batch "0" is
                        // skipped.
                        if (dr[1].ToString() != "0")
                        {
                            s = "UPDATE danwei set liushui='" + YinhaoZhuanyi(dr[1].ToString()) + "' where danweiname='" + YinhaoZhuanyi(dr[0].ToString()) + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, s);
                        }

                    }
                }
                catch
                {
                }
            }
            // Switches to the all-customers view before reloading; any search filter still in
            // tiaojian stays applied.
            quanbukehu = true;
            this.data();
        }
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.qiyongyuancheng == "1")
            {
                // Counts uploads made in this session through shangchuancishu; five or more are
                // refused.
                if (Form1denglu.main.shangchuancishu < 5)
                {
                    Form1denglu.main.pintong();
                    // Any non-empty text from shifoukeshangwang stops the upload here.
                    string jieguo = Form1denglu.main.shifoukeshangwang();
                    if (jieguo.Length > 0)
                    {
                        return;
                    }
                    SqlConnection cn = new SqlConnection(Form1denglu.main.FuwuqiSql);
                    try
                    {
                        // Only the first two uploads of a session delete this company and region's
                        // rows on the server before re-sending. Later uploads skip that delete.
                        if (Form1denglu.main.shangchuancishu < 2)
                        {
                            cn.Open();
                            string sqlStr = "DELETE FROM yucunkuan where gongsi=@gongsi and diqu=@diqu";
                            SqlCommand myCommand = new SqlCommand(sqlStr, cn);
                            myCommand.Parameters.AddWithValue("@gongsi", Convert.ToString(Form1denglu.main.gongsi));
                            myCommand.Parameters.AddWithValue("@diqu", Convert.ToString(Form1denglu.main.diqu));
                            myCommand.ExecuteNonQuery();
                            cn.Close();
                        }
                       
                        // These flags tell shangchuanshuju what to upload, and zhichuankehu is
                        // cleared right after it returns. If it throws, zhichuankehu stays set
                        // until FormClosed writes "0".
                        Form1denglu.main.zhichuankehu = "zhichuanyucunkuan";
                        Form1denglu.main.gaibiancunkuan = "yuncunkuangai";//钱修改了
                        Form1denglu.main.jinjixiugai = true; //对一下一级数据库进行标识
                        Form1denglu.main.shangchuanshuju();
                        Form1denglu.main.zhichuankehu = "";
                        System.Windows.Forms.MessageBox.Show("远程上传成功！");
                        // The counter rises only after shangchuanshuju returns without an
                        // exception.
                        Form1denglu.main.shangchuancishu = Form1denglu.main.shangchuancishu + 1;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
                else
                {
                    MessageBox.Show("不允许频繁操作！增加远程服务器压力！");
                    // Sets the counter to 3, so the next click passes the limit again but does not
                    // repeat the server-side delete.
                    Form1denglu.main.shangchuancishu = 3;
                }

            }
        }

        private void Yucunkuan_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1denglu.main.zhichuankehu = "0";
        }

        private void Yucunkuan_Activated(object sender, EventArgs e)
        {
            try
            {
                // Compares the current virtual screen size with the size stored in Form2main. Any
                // difference clears both running flags and exits the whole application.
                Rectangle bounds = SystemInformation.VirtualScreen;

                int kuan = bounds.Width;
                int gao = bounds.Height;
                if (kuan != Form2main.kuan || gao != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                }
            }
            catch { }
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting quanbukehu first means the else branch always builds the filter, and
                // results include every status up to the 500-row cap.
                quanbukehu = true;
                if (!quanbukehu)
                {
                    tiaojian = " and danwei like '%" + toolStripComboBox1.Text.Replace("'", "''") + "%' ";
                }
                else
                {
                    // Example: typing 钢 without yuncangflg gives " where danwei like '%钢%' ".
                    // Single quotes in the text are doubled before insertion.
                    tiaojian = (Form1denglu.main.yuncangflg ? " and" : " where") + " danwei like '%" + toolStripComboBox1.Text.Replace("'", "''") + "%' ";
                }

                this.data();
            }
            catch
            { }
        }

        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the magnifier button.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    quanbukehu = true;
                    if (!quanbukehu)
                    {
                        tiaojian = " and danwei like '%" + toolStripComboBox1.Text.Replace("'", "''") + "%' ";
                    }
                    else
                    {
                        // Both search paths start the filter with and when data() already adds a
                        // where, otherwise with where. data() appends either form as it is.
                        tiaojian = (Form1denglu.main.yuncangflg ? " and" : " where") + " danwei like '%" + toolStripComboBox1.Text.Replace("'", "''") + "%' ";
                    }

                    this.data();
                }
                catch
                { }


            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // Opens the report condition window for the yucunkuan table.
            ribaobiaotiaojan ribaobiaotiaojan = new ribaobiaotiaojan("yucunkuan");
            ribaobiaotiaojan.ShowDialog();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads the customer master record for the selected row's customer name, including
                // up to six product and price pairs.
                string sql = @"select distinct danweiname,hetongliang,bennianleiji,zhujifu,guige,bei1,bei2,bei3,bei4,bei5,yudun,
                yukuan,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname ='" + YinhaoZhuanyi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                // Slots 0 to 21 are filled from the record. If no record matches, all stay null,
                // and the edit window still opens.
                string[] s2 = new string[25];
                double sddsfr;
                foreach (DataRow dr3 in dt.Rows)
                {
                    s2[0] = dr3["danweiname"].ToString();
                    s2[1] = dr3["guige"].ToString();
                    s2[2] = dr3["bei1"].ToString();
                    s2[3] = dr3["bei2"].ToString();
                    s2[4] = dr3["bei3"].ToString();
                    s2[5] = dr3["bei4"].ToString();
                    s2[6] = dr3["bei5"].ToString();
                    s2[7] = dr3["zhujifu"].ToString();
                    s2[8] = dr3["hetongliang"].ToString();
                    s2[9] = dr3["pin1"].ToString();
                    s2[10] = dr3["dan1"].ToString();
                    s2[11] = dr3["pin2"].ToString();//货名
                    s2[12] = dr3["dan2"].ToString();
                    s2[13] = dr3["pin3"].ToString();
                    s2[14] = dr3["dan3"].ToString();
                    s2[15] = dr3["pin4"].ToString();
                    s2[16] = dr3["dan4"].ToString();
                    s2[17] = dr3["pin5"].ToString();
                    s2[18] = dr3["dan5"].ToString();
                    s2[19] = dr3["pin6"].ToString();
                    s2[20] = dr3["dan6"].ToString();
                    // s2[21] carries the remaining tons when tonnage is on, otherwise the
                    // remaining money. A zero balance is passed as 0.
                    sddsfr = 0;
                    if (Form1denglu.main.qiyongyucundun== "1")
                    {
                        if (Convert.ToDouble(dr3["yudun"].ToString()) != 0)
                        {
                            sddsfr = Convert.ToDouble(dr3["yudun"].ToString());
                        }
                    }
                    else
                    {
                        if (Convert.ToDouble(dr3["yukuan"].ToString()) != 0)
                        {
                            sddsfr = Convert.ToDouble(dr3["yukuan"].ToString());
                        }
                    }
                    s2[21] = sddsfr.ToString();
                }
                Xiugaikehuxinxi kehu = new Xiugaikehuxinxi(s2);
                // The dialog may rewrite s2 through ref, but s2 is not read afterwards. The grid
                // reloads in either case.
                kehu.ShowDialog(this,ref s2);
                data();
            }
            catch { }
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            yanzhengmima yanzhengmima = new yanzhengmima();
            // The transfer window opens only after the password dialog returns OK, and the grid
            // reloads after it closes.
            if (yanzhengmima.ShowDialog() == DialogResult.OK)
            {
                zhuanzhang222 zhuanzhang = new zhuanzhang222();
                zhuanzhang.ShowDialog();
                try
                {
                    data();
                }
                catch { }
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            dangricunlu dangricunlu = new dangricunlu();
            if(dangricunlu.ShowDialog()== DialogResult.OK)
                {
                try
                {
                    string a = dangricunlu.riqi;
                    // Builds a whole-day range from the chosen day, from 00:00:00 to 23:59:59 of
                    // that day.
                    string begin = a + " 00:00:00";
                    string end = a + " 23:59:59";

                    string sql; 
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        sql = "select danwei as 客户,pinming as " + Form1denglu.main.pinmingname + ",bencicundun as 存后余额,yudun as 当前余吨,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where ";
                    }
                    else
                    {
                        sql = "select danwei as 客户,bencicunkuan as 存入金额,yukuan as 帐户余款,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where ";
                    }
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // The bounds pass through Convert.ToDateTime and are then written back as
                        // text in the current culture's format, inside # for Jet and quotes
                        // otherwise.
                        sql = sql + " cunkuanriqi between #" + Convert.ToDateTime(begin) + "# and #" + Convert.ToDateTime(end) + "#";
                    }
                    else
                    {
                        sql = sql + " cunkuanriqi between '" + Convert.ToDateTime(begin) + "' and '" + Convert.ToDateTime(end) + "'";
                    }

                    if (Form1denglu.main.yuncangflg)
                    {
                        sql = sql + " and beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    sql = sql + " order by cunkuanriqi desc";

                    DataTable dt = new DataTable();
                    dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    // Only a non-empty result is exported; otherwise the user is told the range
                    // had no records.
                    if (dt.Rows.Count > 0)
                    {
                        string fileName; //文件名
                        if (!Directory.Exists(@"D:\地磅软件导出EXCEL\客户合同查询"))
                        {
                            Directory.CreateDirectory(@"D:\地磅软件导出EXCEL\客户合同查询");
                        }
                        fileName = @"当日存录明细" + System.DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                        string daoc = "查询导出日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分");
                       
                        NpoiToExcel.Export(dt, "            当日存录明细", daoc, @"D:\地磅软件导出EXCEL\客户合同查询\" + fileName + ".xls", false);
                        //打开导出的Excel文件
                        if (File.Exists(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", fileName + ".xls")))
                        {
                            System.Diagnostics.Process.Start(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", fileName + ".xls"));
                        }
                    }
                    else
                    {
                        string ssfg = "日期范围:" + begin + " 至 " + end + " 没有可供导出的转帐记录!!";
                        MessageBox.Show(ssfg, "操作提示!请重新选择日期范围!");
                    }
                }
                catch { }
            }
        }

        private void Yucunkuan_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first. F12 (key value 123) widens the batch number
            // columns to nvarchar(8) on both databases.
            if (e.KeyValue == 123)
            {
                try
                {
                    
                    try
                    {
                        // All of the ALTER statements share one try, so the first one that fails
                        // skips every one after it.
                        string aaa0 = "ALTER TABLE danwei ALTER COLUMN [liushui] nvarchar(8)";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, aaa0);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, aaa0);

                        string aaa3 = "ALTER TABLE yucunkuan ALTER COLUMN [yucunliushui] nvarchar(8)";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, aaa3);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, aaa3);

                        string aaa6 = "ALTER TABLE yucunkuanlinshi ALTER COLUMN [yucunliushui] nvarchar(8)";
                         AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, aaa6);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, aaa6);


                        string aaa9 = "ALTER TABLE chengzhong ALTER COLUMN [yucunliushui] nvarchar(8)";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, aaa9);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, aaa9);
                    }
                    catch
                    { }
                }
                catch { }
                // Clears yuncangflg for the rest of the session, so later queries no longer
                // exclude the two fixed beizhu values.
                Form1denglu.main.yuncangflg = false;
                MessageBox.Show("--------");
            }
            // F11 (key value 122) reveals the hidden restore menu item, but only for the 管理员
            // login.
            if (e.KeyValue == 122 && Form1denglu.main.name == "管理员")
            {
                this.toolStripMenuItem4.Visible = true;
            }
        }
        //将历史合同恢复为正在执行
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {
                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                // Looks for any contract of this customer that is already 正在执行.
                string sql01 = "select biaozhi from yucunkuan where danwei ='" + YinhaoZhuanyi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and biaozhi ='正在执行'";
               DataTable dt1 =AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,sql01);
                // Stays "111" when no active contract exists, which is the only case where a
                // restore is allowed.
                string zhangtai = "111";
                foreach (DataRow dr1 in dt1.Rows)
                {
                    zhangtai = dr1["biaozhi"].ToString();
                }
                if (zhangtai == "111")
                {
                    // Only a selected row whose status in column 9 is 历史 can be restored.
                    if (dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "历史")
                    {
                        // Targets the single contract matched by customer and batch number.
                        string s1 = "UPDATE yucunkuan set biaozhi='正在执行' where danwei='" + YinhaoZhuanyi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and yucunliushui ='" + YinhaoZhuanyi(dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, s1);
                        MessageBox.Show("执行完毕！");
                        data();
                    }
                    else
                    {
                        MessageBox.Show("操作失败！已有正在执行的合同！");
                    }
                }
                else
                {
                    MessageBox.Show("操作失败！已有正在执行的合同！");
                }
            }
            catch { }
        }
    }
}
