/*
 * Two xUnit tests drive the manual ticket form through the Chuangkou helpers: they load it, fill
 * its controls by field name and raise its handlers. They then read what reached the chengzhong
 * table of the main window's database. The first checks every stored figure of a typed ticket; the
 * second checks that a ticket without a gross weight is refused and nothing is written. Calls that
 * may open windows go through Chuangkou.Yunxing, and the tests search the texts it returns for the
 * expected message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>Grain edition manual ticket entry: weights and times typed in, no scale.</summary>
    [Collection("chuangkou")]
    public class AAliangshishougongTests
    {
        [Fact]
        public void TypedTicketIsSavedCompleteAndMarkedManual()
        {
            Form2main main = Chuangkou.Zhujiemian();
            //启用零扣，扣的是重量；按单价(元/吨)收费
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongdanjia = "1";
            main.kgdunshoufei = "吨";
            AAliangshishougong f = new AAliangshishougong("管理员");
            Chuangkou.Diaoyong(f, "AAliangshishougong_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = "鲁";
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "A12345";
            // Enter in the plate box goes through Yunxing like the other calls that can open
            // windows; the stored plate joins chehaoBox and this box, 鲁 + A12345 = 鲁A12345.
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            Chuangkou.Ziduan<TextBox>(f, "textBox6").Text = "25000";
            Chuangkou.Ziduan<TextBox>(f, "textBox7").Text = "10000";
            Chuangkou.Ziduan<TextBox>(f, "textBox5").Text = "300";
            Chuangkou.Ziduan<TextBox>(f, "textBox10").Text = "2000";
            // button4 works out the net from the typed gross and tare: 25000 − 10000 = 15000,
            // shown in textBox8.
            Chuangkou.Diaoyong(f, "button4_Click", f, EventArgs.Empty);
            Assert.Equal("15000", Chuangkou.Ziduan<TextBox>(f, "textBox8").Text);
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,maozhong,pizhong,jingzhong,shizhong,lingkou,shijikouliang,feiyong,jinedaxie,wancheng,zhuangtai,yichangxinxi,liushuihao from chengzhong").Rows[0];
            Assert.Equal("鲁A12345", dr["chehao"].ToString());
            Assert.Equal(25000.0, Convert.ToDouble(dr["maozhong"]));
            Assert.Equal(10000.0, Convert.ToDouble(dr["pizhong"]));
            Assert.Equal(15000.0, Convert.ToDouble(dr["jingzhong"]));
            // With deductions added (相加), the real weight is the net less the 300 typed in
            // textBox5: 15000 − 300 = 14700.
            Assert.Equal(14700.0, Convert.ToDouble(dr["shizhong"]));
            Assert.Equal(300.0, Convert.ToDouble(dr["lingkou"]));
            Assert.Equal(300.0, Convert.ToDouble(dr["shijikouliang"]));
            // Charged per ton at the 2000 typed in textBox10: 14700 kg is 14.7 t, and 14.7 × 2000
            // = 29400.
            Assert.Equal(29400.0, Convert.ToDouble(dr["feiyong"]));
            Assert.Equal(JinDaxie.ConvertSum("29400"), dr["jinedaxie"].ToString());
            Assert.Equal("1", dr["wancheng"].ToString());
            Assert.Equal("手工录单", dr["zhuangtai"].ToString());
            Assert.Contains("手工录入", dr["yichangxinxi"].ToString());
            // The serial number is today's date plus 0001, the first ticket of the day in a table
            // that starts empty.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " 0001", dr["liushuihao"].ToString());
        }

        [Fact]
        public void EmptyGrossIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            AAliangshishougong f = new AAliangshishougong("管理员");
            Chuangkou.Diaoyong(f, "AAliangshishougong_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<ComboBox>(f, "chehaoBox").Text = "鲁";
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "A12345";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "textBox3_KeyDown", f, new KeyEventArgs(Keys.Enter)));
            // Gross and net are cleared while the tare stays, so the save is tried with a tare
            // alone.
            Chuangkou.Ziduan<TextBox>(f, "textBox6").Text = "";
            Chuangkou.Ziduan<TextBox>(f, "textBox7").Text = "10000";
            Chuangkou.Ziduan<TextBox>(f, "textBox8").Text = "";
            Chuangkou.Diaoyong(f, "button4_Click", f, EventArgs.Empty);
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button5_Click", f, EventArgs.Empty));
            Assert.Contains(kanjian, k => k.Contains("只输入" + main.maozhongname + "即可出单!"));
            // The refusal writes nothing: chengzhong still has no rows.
            Assert.Equal(0, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong")));
        }
    }
}
