using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace JALBELIO
{
    /// <summary>
    /// Writes a table to an .xls file: the title in the first row, the note (export date, unit) in
    /// the second, the column names in the third, then the rows. The folder must exist.
    /// </summary>
    public static class NpoiToExcel
    {
        public static void Export(DataTable dt, string biaoti, string tishi, string lujing, bool baoliu)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(biaoti);
            sheet.CreateRow(1).CreateCell(0).SetCellValue(tishi);
            IRow tou = sheet.CreateRow(2);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                tou.CreateCell(j).SetCellValue(dt.Columns[j].ColumnName);
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 3);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    row.CreateCell(j).SetCellValue(dt.Rows[i][j].ToString());
                }
            }
            using (FileStream fs = new FileStream(lujing, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
