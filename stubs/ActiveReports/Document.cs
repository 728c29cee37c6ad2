// Stand-in for DataDynamics ActiveReports 3 (ActiveReports3.dll): the laid-out document, its pages and
// its printer. Print goes through System.Drawing.Printing to the printer named in Printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DataDynamics.ActiveReports.Document
{
    public class Page
    {
        public readonly float Width, Height, FontSize;
        public readonly List<KeyValuePair<RectangleF, string>> Texts = new List<KeyValuePair<RectangleF, string>>();

        public Page(float width, float height, float fontSize)
        {
            Width = width; Height = height; FontSize = fontSize;
        }

        public void Add(float x, float y, float width, string text)
        {
            Texts.Add(new KeyValuePair<RectangleF, string>(new RectangleF(x, y, width, FontSize * 100 / 72 * 1.5f), text));
        }

        /// <summary>Draws the page in hundredths of an inch (times bili for the positions); a tab
        /// splits a line into equal columns.</summary>
        public void Draw(Graphics g, float bili = 1f)
        {
            using (Font font = new Font("宋体", FontSize))
            {
                foreach (KeyValuePair<RectangleF, string> t in Texts)
                {
                    string[] cells = t.Value.Split('\t');
                    float cw = t.Key.Width / cells.Length;
                    for (int i = 0; i < cells.Length; i++)
                        g.DrawString(cells[i], font, Brushes.Black, (t.Key.X + i * cw) * bili, t.Key.Y * bili);
                }
            }
        }

        /// <summary>The page's text, one line per drawn line.</summary>
        public override string ToString()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<RectangleF, string> t in Texts) lines.Add(t.Value);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class PagesCollection : List<Page> { }

    /// <summary>The printer a document goes to: a System.Drawing.Printing document.</summary>
    public class Printer : PrintDocument
    {
        public string PrinterName
        {
            get { return PrinterSettings.PrinterName; }
            set { PrinterSettings.PrinterName = value; }
        }
    }

    public class Document
    {
        public string Name;
        public PagesCollection Pages { get; } = new PagesCollection();
        public Printer Printer { get; } = new Printer();

        public Document() : this("ARNet Document") { }
        public Document(string name) { Name = name; }

        /// <summary>Prints every page to Printer; a document without pages prints nothing. The dialogs
        /// and the printing thread are not offered: it prints at once on the calling thread.</summary>
        public void Print(bool showPrintDialog, bool showPrintProgressDialog, bool usePrintingThread)
        {
            if (Pages.Count == 0) return;
            // Mono's printer graphics count page units as points, not hundredths of an inch.
            float bili = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;
            int next = 0;
            PrintPageEventHandler draw = (s, e) =>
            {
                Pages[next].Draw(e.Graphics, bili);
                next++;
                e.HasMorePages = next < Pages.Count;
            };
            Printer.PrintController = new StandardPrintController();
            Printer.DocumentName = Name;
            Printer.PrintPage += draw;
            try { Printer.Print(); }
            finally { Printer.PrintPage -= draw; }
        }
    }
}
