/*
 * Writes a DataTable to a new Excel workbook through late-bound COM calls. The header row holds
 * the column names on a gray fill, and each data row follows below it. Excel is then shown to the
 * user. A null or empty table returns before Excel is started.
 */
using System;
using System.Data;

namespace SearchWordFromJavaTool
{
    class ExcelHelper
    {
        public static void ExportExcel(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
                return;

            dynamic oXL;
            dynamic oWB;
            dynamic oSheet;

            // Creates the application object from a fixed CLSID; the dynamic variables bind their
            // member calls at run time.
            oXL = Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

            if (oXL == null)
                return;

            //修正浮点运算的精度
            System.Globalization.CultureInfo _currentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is switched to en-US while cells are written and restored as the last
            // step of the method.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            //添加工作簿
            oWB = oXL.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

            // Excel collections are 1-based, so index 1 is the first worksheet of the new
            // workbook.
            oSheet = oWB.Worksheets[1];

            Microsoft.Office.Interop.Excel.Range rg;
            long totalCount = dt.Rows.Count;
            long rowRead = 0;

            //写入总数据
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                oSheet.Cells[1, (j + 1)] = dt.Columns[j].ColumnName;
                rg = oSheet.Cells[1, (j + 1)];
                rg.Interior.ColorIndex = 15;//列背景色，15是灰色
            }
            // Row 1 holds the headers and cells are 1-based, so table cell [r][i] goes to sheet
            // cell (r+2, i+1); the first value lands in row 2, column 1.
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    try
                    {
                        oSheet.Cells[(r + 2), (i + 1)] = dt.Rows[r][i].ToString();
                    }
                    catch
                    {
                        // If the assignment throws, the same text is written again with every "="
                        // removed.
                        oSheet.Cells[(r + 2), (i + 1)] = dt.Rows[r][i].ToString().Replace("=", "");
                    }
                }
                rowRead++;
                var percent = 100 * rowRead / totalCount;
            }
            oSheet.Columns.EntireColumn.AutoFit();//列宽自适应
            oSheet.Shapes.AddTextEffect(Microsoft.Office.Core.MsoPresetTextEffect.msoTextEffect1, " ", "Red",15f, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 150f, 200f);
            oXL.Visible = true;//显示打开excel
            System.Threading.Thread.CurrentThread.CurrentCulture = _currentCI;
        }
    }
}
