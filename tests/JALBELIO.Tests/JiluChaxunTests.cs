using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>The record search: conditions, paging, editing, voiding and deleting.</summary>
    [Collection("chuangkou")]
    public class JiluChaxunTests
    {
        static Form2main Jilu(int shuliang)
        {
            Form2main main = Chuangkou.Zhujiemian();
            string riqi = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 1; i <= shuliang; i++)
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,zidingliushui,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,feiyong,feiyong2,danjia,riqi,maozhongshijian,pizhongshijian,wancheng,zhuangtai,yunfeijine)"
                    + " values('" + DateTime.Now.ToString("yyyyMMdd") + " " + i + "','" + i + "','鲁A" + (10000 + i) + "','沙子','甲公司'," + (30000 + i) + ",12000," + (18000 + i) + "," + (18000 + i) + ",90,0,5,'" + riqi + "','" + riqi + "','" + riqi + "','1','正常',0)");
            }
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,riqi,wancheng) values('20200101 1','鲁A10001',1,0,1,'2020-01-01 08:00:00','1')");
            return main;
        }

        static JiluChaxun Chaxun(string chehao)
        {
            JiluChaxun f = new JiluChaxun("管理员", "", "");
            // the screen opens with the conditions dialog
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "JiluChaxun_Load", f, EventArgs.Empty), d =>
            {
                if (d is Chaxuntiaojian)
                {
                    Chuangkou.Ziduan<TextBox>(d, "textBox1").Text = chehao;
                    Chuangkou.Diaoyong(d, "button1_Click", d, EventArgs.Empty);
                }
            });
            return f;
        }

        static DataGridView Biao(JiluChaxun f)
        {
            return Chuangkou.Ziduan<DataGridView>(f, "dgvInfo");
        }

        [Fact]
        public void SearchByDateAndPlateShowsOnlyTodaysMatches()
        {
            Jilu(3);
            DataGridView dgv = Biao(Chaxun("鲁A10001"));
            Assert.Equal(1, dgv.Rows.Count);
            Assert.Equal("鲁A10001", dgv[8, 0].Value.ToString());
            Assert.Equal(18001.0, Convert.ToDouble(dgv[16, 0].Value));
        }

        [Fact]
        public void SearchWithoutAMatchShowsAnEmptyGrid()
        {
            Jilu(2);
            Assert.Equal(0, Biao(Chaxun("京")).Rows.Count);
        }

        [Fact]
        public void PagesHoldTwentyRowsAndStopAtTheLast()
        {
            Jilu(25);
            JiluChaxun f = Chaxun("");
            BindingNavigator bdn = Chuangkou.Ziduan<BindingNavigator>(f, "bdnInfo");
            ToolStripItem xia = null;
            foreach (ToolStripItem t in bdn.Items)
            {
                if (t.Text == "下一页")
                {
                    xia = t;
                }
            }
            Assert.Equal(20, Biao(f).Rows.Count);
            Chuangkou.Diaoyong(f, "bdnInfo_ItemClicked", bdn, new ToolStripItemClickedEventArgs(xia));
            Assert.Equal(5, Biao(f).Rows.Count);
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "bdnInfo_ItemClicked", bdn, new ToolStripItemClickedEventArgs(xia)));
            Assert.Contains(kanjian, k => k.Contains("已经是最后一页"));
        }

        [Fact]
        public void EditedRecordKeepsItsDeductionAndNewNet()
        {
            Form2main main = Jilu(1);
            string liushui = DateTime.Now.ToString("yyyyMMdd") + " 1";
            AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set shizhong=17801 where liushuihao='" + liushui + "'");
            Xiugai x = new Xiugai(liushui);
            Chuangkou.Diaoyong(x, "Xiugai_Load", x, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(x, "textBox1").Text = "鲁A99999";
            Chuangkou.Ziduan<TextBox>(x, "textBox6").Text = "11000";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(x, "button1_Click", x, EventArgs.Empty));
            System.Data.DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,jingzhong,shizhong from chengzhong where liushuihao='" + liushui + "'").Rows[0];
            Assert.Equal("鲁A99999", dr["chehao"].ToString());
            Assert.Equal(19001.0, Convert.ToDouble(dr["jingzhong"]));
            Assert.Equal(18801.0, Convert.ToDouble(dr["shizhong"]));
        }

        [Fact]
        public void EditRefusesATareAboveTheGross()
        {
            Form2main main = Jilu(1);
            string liushui = DateTime.Now.ToString("yyyyMMdd") + " 1";
            Xiugai x = new Xiugai(liushui);
            Chuangkou.Diaoyong(x, "Xiugai_Load", x, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(x, "textBox6").Text = "40000";
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(x, "button1_Click", x, EventArgs.Empty)), k => k.Contains("有误"));
            Assert.Equal(12000.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select pizhong from chengzhong where liushuihao='" + liushui + "'")));
        }

        [Fact]
        public void VoidMarksTheRecordVoided()
        {
            Form2main main = Jilu(1);
            JiluChaxun f = Chaxun("鲁A10001");
            DataGridView dgv = Biao(f);
            dgv.CurrentCell = dgv[8, 0];
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "shanshanchu"), d => d.DialogResult = DialogResult.Yes);
            Assert.Equal("已作废", AccessHelper.ExecuteScalar(main.SQL, "select zhuangtai from chengzhong where chehao='鲁A10001' and riqi>'2021-01-01'").ToString());
        }
    }
}
