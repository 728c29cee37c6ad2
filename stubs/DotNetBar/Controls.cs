// Stand-in for the DevComponents DotNetBar control library, which is not served: each control
// derives from the Windows Forms control it extends and holds only the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { OrangeWithBackground }

    public enum eSymbolSet { Material }

    public class ElementStyle
    {
        public string Class { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        // LabelX paints its text on one line, clipped, and its image at the left.
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, 0, (Height - Image.Height) / 2);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public eSymbolSet SymbolSet { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        // ComboBoxEx draws its own items when DrawMode is owner-drawn.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            }
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }
}
