/*
 * Tests two modal dialogs that return a value through a ref argument. Fengdingtishi returns the
 * typed fee, or "nono" from its second button. bei555 fills a string array from the bei5 row that
 * matches the typed code.
 */
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The shared weighing dialogs that hand a value back by rule.
    /// </summary>
    [Collection("chuangkou")]
    public class DuihuakuangTests
    {
        /// <summary>
        /// The text box is filled before the button is clicked, so the click handler reads the new
        /// text.
        /// </summary>
        static void Dianji(Form f, string anniu, string wenbenkuang = null, string wenzi = null)
        {
            if (wenbenkuang != null)
            {
                Chuangkou.Ziduan<TextBox>(f, wenbenkuang).Text = wenzi;
            }
            Chuangkou.Ziduan<Button>(f, anniu).PerformClick();
        }

        [Fact]
        public void Fengdingtishi_hands_back_the_fee_typed_or_nono()
        {
            Chuangkou.Zhujiemian();
            string jieguo = "";
            Chuangkou.Yunxing(() => new Fengdingtishi("120", "100", "规格A").ShowDialog(null, ref jieguo),
                f => Dianji(f, "button1", "textBox1", "90"));
            Assert.Equal("90", jieguo);

            // jieguo is reset first, so the second run proves that button2 itself writes "nono"
            // rather than leaving the earlier "90".
            jieguo = "";
            Chuangkou.Yunxing(() => new Fengdingtishi("120", "100", "规格A").ShowDialog(null, ref jieguo),
                f => Dianji(f, "button2"));
            Assert.Equal("nono", jieguo);
        }

        [Fact]
        public void Bei555_hands_back_name_prices_caps_and_tare_limits()
        {
            Form2main main = Chuangkou.Zhujiemian();
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO bei5(name,zhujifu,leibie,jinchuleibie,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2) values('沙石','SS','12.5','13',500,600,3000,11,3500,12)");
            string[] abc = new string[15];
            // Typing lowercase "ss" finds the row whose zhujifu is 'SS'. The first nine slots come
            // back in column order, from name through teshudanjia2, with leibie "12.5" second.
            Chuangkou.Yunxing(() => new bei555("mmmmmmmm").ShowDialog(null, ref abc),
                f => Dianji(f, "button1", "textBox1", "ss"));
            Assert.Equal(new[] { "沙石", "12.5", "13", "500", "600", "3000", "11", "3500", "12" }, abc.Take(9).ToArray());
        }
    }
}
