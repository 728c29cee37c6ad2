/*
 * Holds nine public string fields as a plain, mutable record with no behaviour of its own.
 */
namespace JALBELIO {
    internal class ReportInfo2 {
        /// <summary>
        /// Each field starts as an empty string rather than null, until a caller assigns another
        /// value.
        /// </summary>
        public string gongsi = "";
        public string liushuihao = "";
        public string liushui = "";
        public string pici = "";
        public string pinming = "";
        public string danwei = "";
        public string riqi = "";
        public string taitou = "";
        public string maozhong = "";
    }
}
