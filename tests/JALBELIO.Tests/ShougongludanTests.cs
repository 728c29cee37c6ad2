using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>Manual ticket entry: weights and times typed in, no scale.</summary>
    [Collection("chuangkou")]
    public class ShougongludanTests
    {
        //毛重、皮重由人输入，确定算出其余
        static Shougongludan Luru(string chehao, string mao, string pi, string kou = "0")
        {
            Shougongludan f = new Shougongludan("管理员");
            Chuangkou.Diaoyong(f, "Shougongludan_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = chehao.Substring(0, 1);
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = chehao.Substring(1);
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            Chuangkou.Ziduan<TextBox>(f, "textBox6").Text = mao;
            Chuangkou.Ziduan<TextBox>(f, "textBox7").Text = pi;
            Chuangkou.Ziduan<TextBox>(f, "textBox5").Text = kou;
            Chuangkou.Diaoyong(f, "button4_Click", f, EventArgs.Empty);
            return f;
        }

        [Fact]
        public void TypedTicketIsSavedCompleteAndMarkedManual()
        {
            Form2main main = Chuangkou.Zhujiemian();
            //启用零扣，扣净重的 2%；按 5 元/吨收费
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "%";
            main.kaiqishoufei = "1";
            main.bilishoufei = 5;
            main.kgdunshoufei = "吨";
            Shougongludan f = Luru("鲁A12345", "25000", "10000", "2");
            Assert.Equal("15000", Chuangkou.Ziduan<TextBox>(f, "textBox8").Text);
            // a blank 扣重2 counts as none; a product name with a single quote
            Chuangkou.Ziduan<TextBox>(f, "textBox2").Text = "";
            Chuangkou.Ziduan<ComboBox>(f, "comboBox4").Text = "王'记";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,pinming,maozhong,pizhong,jingzhong,shizhong,shijikouliang,feiyong,jinedaxie,wancheng,yichangxinxi,liushuihao from chengzhong").Rows[0];
            Assert.Equal("鲁A12345", dr["chehao"].ToString());
            Assert.Equal("王'记", dr["pinming"].ToString());
            Assert.Equal(25000.0, Convert.ToDouble(dr["maozhong"]));
            Assert.Equal(10000.0, Convert.ToDouble(dr["pizhong"]));
            Assert.Equal(15000.0, Convert.ToDouble(dr["jingzhong"]));
            Assert.Equal(14700.0, Convert.ToDouble(dr["shizhong"]));
            Assert.Equal(300.0, Convert.ToDouble(dr["shijikouliang"]));
            Assert.Equal(73.5, Convert.ToDouble(dr["feiyong"]));
            Assert.Equal(JinDaxie.ConvertSum("73.5"), dr["jinedaxie"].ToString());
            Assert.Equal("1", dr["wancheng"].ToString());
            Assert.Contains("手工录入", dr["yichangxinxi"].ToString());
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " 0001", dr["liushuihao"].ToString());
            Assert.True(Chuangkou.Ziduan<Button>(f, "button6").Enabled);
        }

        [Fact]
        public void SerialNumberCountsOnWithinTheDay()
        {
            Form2main main = Chuangkou.Zhujiemian();
            foreach (string chehao in new[] { "鲁A11111", "鲁A22222" })
            {
                Shougongludan f = Luru(chehao, "30000", "12000");
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            }
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " 0002", AccessHelper.ExecuteScalar(main.SQL, "select liushuihao from chengzhong where chehao='鲁A22222'").ToString());
        }

        [Fact]
        public void AFailedSaveIsReportedAndTheTicketStaysOpen()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shougongludan f = Luru("鲁A12345", "30000", "12000");
            Chuangkou.Ziduan<TextBox>(f, "textBox55").Text = "五十";
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty)), k => k.Contains("保存失败"));
            Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong").ToString());
            Assert.True(Chuangkou.Ziduan<TextBox>(f, "textBox55").Enabled);
        }

        // a preset tare as the manual-tare dialog stores it: a 预存 serial and the tare time
        static void Yuzhipi(Form2main main, string chehao, string pizhong)
        {
            Form2main.canshuzhixing(main.SQL, "INSERT INTO chechehao(chehao,liushuihao,pizhong,pizhongshijian,pinming,danwei) values(?,?,?,?,?,?)",
                chehao, "预存20261201080000", pizhong, "2026-12-01 08:00:00", "沙子", "甲公司");
        }

        [Fact]
        public void PresetTareIsLoadedAndSaved()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Yuzhipi(main, "鲁A12345", "12000");
            Shougongludan f = new Shougongludan("管理员");
            Chuangkou.Diaoyong(f, "Shougongludan_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = "鲁";
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "A12345";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            Assert.Equal("12000", Chuangkou.Ziduan<TextBox>(f, "textBox7").Text);
            Chuangkou.Ziduan<TextBox>(f, "textBox6").Text = "30000";
            Chuangkou.Ziduan<TextBox>(f, "textBox55").Text = "50";
            Chuangkou.Diaoyong(f, "button4_Click", f, EventArgs.Empty);
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select maozhong,pizhong,jingzhong,wancheng,qitafei from chengzhong where chehao='鲁A12345'").Rows[0];
            Assert.Equal(12000.0, Convert.ToDouble(dr["pizhong"]));
            Assert.Equal(18000.0, Convert.ToDouble(dr["jingzhong"]));
            Assert.Equal("1", dr["wancheng"].ToString());
            // yuzhipizhongbaocun stores no other fee (qitafei); the new-record branch would store the 50
            Assert.Equal(0.0, Convert.ToDouble(dr["qitafei"]));
        }

        [Fact]
        public void PresetTareGivesWayToAPendingGross()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Yuzhipi(main, "鲁A12345", "12000");
            string shijian = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,maozhong,maozhongshijian,riqi,wancheng) values('x 1','鲁A12345',30000,'" + shijian + "','" + shijian + "','0')");
            Shougongludan f = new Shougongludan("管理员");
            Chuangkou.Diaoyong(f, "Shougongludan_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = "鲁";
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "A12345";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            Assert.Equal("mao", Chuangkou.Ziduan<string>(f, "maopibb"));
            Assert.Equal("x 1", Chuangkou.Ziduan<Label>(f, "liushuihaol").Text);
        }

        [Fact]
        public void ANewTruckWithOnlyATareWaitsForItsGross()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shougongludan f = Luru("鲁A12345", "", "10000");
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            // the new-record branch keeps a typed tare without gross as a first weighing (wancheng '2')
            DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select maozhong,pizhong,wancheng from chengzhong").Rows[0];
            Assert.Equal(0.0, Convert.ToDouble(dr["maozhong"]));
            Assert.Equal(10000.0, Convert.ToDouble(dr["pizhong"]));
            Assert.Equal("2", dr["wancheng"].ToString());
        }

        [Fact]
        public void SecondWeighingInsideTheLimitIsRefused()
        {
            //限制写在 Gongsi 里，登录时读进来
            Form2main main = Chuangkou.Zhujiemian("UPDATE Gongsi set xianzhishijian=10");
            string shijian = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,maozhong,maozhongshijian,riqi,wancheng) values('x 1','鲁A12345',30000,'" + shijian + "','" + shijian + "','0')");
            Shougongludan f = new Shougongludan("管理员");
            Chuangkou.Diaoyong(f, "Shougongludan_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = "鲁";
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "A12345";
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            Assert.Contains(kanjian, k => k.Contains("10分钟内不允许二次称重!"));
        }
    }
}
