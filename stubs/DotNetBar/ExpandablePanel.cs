// Stand-in for the DevComponents DotNetBar ExpandablePanel (see Controls.cs): a panel with a title bar
// that folds down to the bar when Expanded is false; a click on the bar unfolds it again.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandablePanel : Panel
    {
        const int Biaoti = 22;
        bool expanded = true;
        int gao;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded) return;
                expanded = value;
                if (!value) gao = Height;
                Height = value ? gao : Biaoti;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, Width, Biaoti);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, bar);
            TextRenderer.DrawText(e.Graphics, (expanded ? "▼ " : "► ") + Text, Font, bar, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < Biaoti) Expanded = !Expanded;
        }
    }
}
