// Stand-in for DataDynamics ActiveReports 3 viewer (ActiveReports.Viewer3.dll): shows a document's pages
// one under the other in a scrolling panel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Viewer
{
    /// <summary>
    /// Draws every page of the assigned document one under another at 0.96 scale with 10-unit gaps;
    /// ViewType and the other ReportViewer, Toolbar and TableOfContents settings are only stored
    /// and never read, unlike ActiveReports, whose viewer switches its layout by ViewType.
    /// </summary>
    public enum ViewType { Normal, Continuous, Multipage }

    public class ReportViewer
    {
        public Color BackColor;
        public int CurrentPage;
        public int MultiplePageCols;
        public int MultiplePageRows;
        public ViewType ViewType;
    }

    public class TableOfContents
    {
        public string Text;
        public int Width;
    }

    public class Toolbar
    {
        public Font Font;
    }

    public class Viewer : UserControl
    {
        private DataDynamics.ActiveReports.Document.Document document;
        public ReportViewer ReportViewer { get; } = new ReportViewer();
        public TableOfContents TableOfContents { get; } = new TableOfContents();
        public Toolbar Toolbar { get; } = new Toolbar();
        public int TabTitleLength { get; set; }
        private const float Bili = 0.96f;

        public Viewer()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public DataDynamics.ActiveReports.Document.Document Document
        {
            get { return document; }
            set
            {
                document = value;
                float h = 10, w = 0;
                if (document != null)
                    foreach (var p in document.Pages) { h += p.Height * Bili + 10; w = Math.Max(w, p.Width * Bili + 20); }
                AutoScrollMinSize = new Size((int)w, (int)h);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null) return;
            Graphics g = e.Graphics;
            float y = 10 + AutoScrollPosition.Y;
            foreach (var p in document.Pages)
            {
                var state = g.Save();
                g.TranslateTransform(10 + AutoScrollPosition.X, y);
                g.ScaleTransform(Bili, Bili);
                g.FillRectangle(Brushes.White, 0, 0, p.Width, p.Height);
                g.DrawRectangle(Pens.Gray, 0, 0, p.Width, p.Height);
                p.Draw(g);
                g.Restore(state);
                y += p.Height * Bili + 10;
            }
        }
    }
}
