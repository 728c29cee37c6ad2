// Stand-in for DataDynamics ActiveReports 3 (ActiveReports3.dll): the report class the layouts derive from.
// A plain renderer: a report is lines of text with {field} tokens in three sections (header on every page,
// detail once per data row, footer after the last row); Run lays them out as pages from the DataSource rows.
// LoadLayout reads the same thing from a text file (the stand-in's own format, see README / LoadLayout).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DataDynamics.ActiveReports
{
    /// <summary>Paper of a report in inches; Landscape swaps width and height.</summary>
    public class PageSettings
    {
        public float PaperWidth = 8.27f;
        public float PaperHeight = 11.69f;
        public bool Landscape;
        public float Margin = 0.3f;
    }

    public class ActiveReport3 : Component
    {
        public object DataSource { get; set; }
        public PageSettings PageSettings { get; } = new PageSettings();
        public List<string> Header { get; } = new List<string>();
        public List<string> Detail { get; } = new List<string>();
        public List<string> Footer { get; } = new List<string>();
        /// <summary>Each data row starts a new page (tickets); otherwise rows flow as table lines.</summary>
        public bool NewPagePerRecord { get; set; }
        public float FontSize { get; set; } = 10f;

        private Document.Document document = new Document.Document("ARNet Document");
        public Document.Document Document { get { return document; } }

        /// <summary>Reads a layout file: "[page W H]" or "[page W H landscape]" (inches), "[header]",
        /// "[detail]", "[footer]", "[newpage]"; other lines are text of the current section (detail
        /// by default), "#" lines are comments. A missing file throws, as a bad layout does.</summary>
        public void LoadLayout(string fileName)
        {
            Header.Clear(); Detail.Clear(); Footer.Clear();
            List<string> section = Detail;
            foreach (string raw in File.ReadAllLines(fileName.Replace('\\', Path.DirectorySeparatorChar), Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r');
                string t = line.Trim();
                if (t.StartsWith("#")) continue;
                if (t == "[header]") { section = Header; continue; }
                if (t == "[detail]") { section = Detail; continue; }
                if (t == "[footer]") { section = Footer; continue; }
                if (t == "[newpage]") { NewPagePerRecord = true; continue; }
                if (t.StartsWith("[page ") && t.EndsWith("]"))
                {
                    string[] p = t.Substring(6, t.Length - 7).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    PageSettings.PaperWidth = float.Parse(p[0], CultureInfo.InvariantCulture);
                    PageSettings.PaperHeight = float.Parse(p[1], CultureInfo.InvariantCulture);
                    PageSettings.Landscape = p.Length > 2 && p[2] == "landscape";
                    continue;
                }
                section.Add(line);
            }
        }

        public void Run() { Run(false); }

        /// <summary>Lays the report out; both ways run here on the calling thread.</summary>
        public void Run(bool syncDocument)
        {
            DataTable table = Biao(DataSource);
            List<DataRow> rows = new List<DataRow>();
            if (table != null) foreach (DataRow r in table.Rows) rows.Add(r);

            float w = (PageSettings.Landscape ? PageSettings.PaperHeight : PageSettings.PaperWidth) * 100;
            float h = (PageSettings.Landscape ? PageSettings.PaperWidth : PageSettings.PaperHeight) * 100;
            float margin = PageSettings.Margin * 100;
            float lineHeight = FontSize * 100 / 72 * 1.5f;
            int perPage = Math.Max(1, (int)((h - 2 * margin) / lineHeight));

            document.Pages.Clear();
            Document.Page page = null;
            int used = 0;
            Action<string, DataRow> put = (text, row) =>
            {
                if (page == null || used >= perPage)
                {
                    page = new Document.Page(w, h, FontSize);
                    document.Pages.Add(page);
                    used = 0;
                    foreach (string hl in Header) { page.Add(margin, margin + used * lineHeight, w - 2 * margin, Tianchong(hl, rows[0], rows, document.Pages.Count)); used++; }
                }
                page.Add(margin, margin + used * lineHeight, w - 2 * margin, Tianchong(text, row, rows, document.Pages.Count));
                used++;
            };
            foreach (DataRow row in rows)
            {
                if (NewPagePerRecord) page = null;
                foreach (string dl in Detail) put(dl, row);
            }
            if (rows.Count > 0)
                foreach (string fl in Footer) put(fl, rows[rows.Count - 1]);
        }

        static DataTable Biao(object source)
        {
            if (source is DataTable) return (DataTable)source;
            if (source is DataView) return ((DataView)source).ToTable();
            if (source is DataSet && ((DataSet)source).Tables.Count > 0) return ((DataSet)source).Tables[0];
            return null;
        }

        static string Tianchong(string text, DataRow row, List<DataRow> rows, int pageNo)
        {
            return Regex.Replace(text, @"\{([^{}]+)\}", m =>
            {
                string name = m.Groups[1].Value;
                if (name == "page") return pageNo.ToString();
                if (name == "count") return rows.Count.ToString();
                if (name.StartsWith("sum:"))
                {
                    string col = name.Substring(4);
                    double sum = 0;
                    foreach (DataRow r in rows)
                    {
                        double v;
                        if (r.Table.Columns.Contains(col) && double.TryParse(r[col].ToString(), out v)) sum += v;
                    }
                    return sum.ToString();
                }
                if (row != null && row.Table.Columns.Contains(name)) return row[name] == DBNull.Value ? "" : row[name].ToString();
                return "";
            });
        }
    }
}
