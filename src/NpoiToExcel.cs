/*
 * Writes a DataTable to an .xls workbook on disk. Bold title and note rows span the table's width,
 * followed by a bold header row and then the data. Numeric columns become number cells, dates
 * become text, and nulls become empty text. When hejihang is true, the last data row is also made
 * bold. Backslashes in the path are converted to the platform's separator, a missing folder is
 * created, and an existing file is overwritten.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace JALBELIO
{
    /// <summary>
    /// 把表导出为 Excel(.xls)：第1行标题，第2行说明，第3行列名，下面是数据；数字列写成数字。
    /// hejihang 为 true 时最后一行是合计行，加粗。
    /// </summary>
    public static class NpoiToExcel
    {
        public static void Export(DataTable dt, string title, string tishi, string fileName, bool hejihang)
        {
            // HSSFWorkbook is NPOI's binary .xls format, which matches the extension callers are
            // expected to use.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // At least one column is assumed, so the merge ranges below are never built with a
            // negative end column for an empty table.
            int lieshu = Math.Max(dt.Columns.Count, 1);

            IFont dazi = book.CreateFont();
            dazi.FontHeightInPoints = 16;
            dazi.Boldweight = (short)FontBoldWeight.Bold;
            ICellStyle biaotiStyle = book.CreateCellStyle();
            biaotiStyle.SetFont(dazi);
            IFont cuzi = book.CreateFont();
            cuzi.Boldweight = (short)FontBoldWeight.Bold;
            ICellStyle cuStyle = book.CreateCellStyle();
            cuStyle.SetFont(cuzi);

            ICell biaoti = sheet.CreateRow(0).CreateCell(0);
            biaoti.SetCellValue(title);
            biaoti.CellStyle = biaotiStyle;
            sheet.CreateRow(1).CreateCell(0).SetCellValue(tishi);
            // With a single column there is nothing to merge, so no merged regions are added.
            if (lieshu > 1)
            {
                sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, lieshu - 1));
                sheet.AddMergedRegion(new CellRangeAddress(1, 1, 0, lieshu - 1));
            }
            IRow liemingRow = sheet.CreateRow(2);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                ICell c = liemingRow.CreateCell(j);
                c.SetCellValue(dt.Columns[j].ColumnName);
                c.CellStyle = cuStyle;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 3);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    ICell c = row.CreateCell(j);
                    object zhi = dt.Rows[i][j];
                    Type t = dt.Columns[j].DataType;
                    // The value's column type decides whether it is written as a number. An int
                    // column value of 5 becomes the number 5.0, which Excel can sum, while a
                    // string column holding "5" stays text.
                    if (zhi != DBNull.Value && (t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short)))
                    {
                        c.SetCellValue(Convert.ToDouble(zhi));
                    }
                    else if (zhi is DateTime)
                    {
                        c.SetCellValue(((DateTime)zhi).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        c.SetCellValue(zhi == DBNull.Value ? "" : zhi.ToString());
                    }
                    // Only the final row is bolded, so the caller must put the total row last.
                    if (hejihang && i == dt.Rows.Count - 1)
                    {
                        c.CellStyle = cuStyle;
                    }
                }
            }
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                // NPOI measures width in 1/256 of a character, so every column is 16 characters
                // wide.
                sheet.SetColumnWidth(j, 16 * 256);
            }
            // 调用者给的是 Windows 路径(D:\...)，别的系统上反斜杠也按目录分隔
            if (Path.DirectorySeparatorChar != '\\')
            {
                fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            }
            // For a bare file name the directory is empty, and the file is written to the current
            // directory without creating anything.
            string mulu = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(mulu) && !Directory.Exists(mulu))
            {
                Directory.CreateDirectory(mulu);
            }
            // FileMode.Create replaces an existing file of the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
