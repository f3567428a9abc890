/*
 * Drives an Excel instance through COM interop to build a workbook: create it blank or from a
 * template, write strings or DataTable contents into cells, add, rename and delete sheets, format
 * ranges, insert pictures, then save and close. The excelApp and workbook fields are shared by
 * every member. CreateWorkbook or CreateWorkbookFrom must run first, and after any Close method
 * both fields are null until one of them runs again. Cell writes, reads, formatting and row/column
 * sizing go through excelApp.Cells or ActiveSheet, so they act on whichever sheet is active; the
 * Activate methods and AddSheet change that target. Numeric column sizing turns indices into
 * letter references through ColumnLetters and ColumnLetter.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;

namespace ExcelReporting
{
    class ExcelWorkbookWriter
    {
        /// <summary>
        /// Destination for SaveWorkbook. It is null when the parameterless constructor is used, and
        /// CreateWorkbookFrom replaces it with the template path.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Running Excel instance; it is null before CreateWorkbook or CreateWorkbookFrom and again
        /// after any Close method.
        /// </summary>
        private _Application excelApp;
        /// <summary>
        /// The workbook this instance created. Sheet add and delete and every save and close go
        /// through it.
        /// </summary>
        private Workbook workbook;

        /// <summary>
        /// Leaves filePath null, so SaveWorkbook returns false; use SaveWorkbookAs or a close
        /// method that takes a path to write the file.
        /// </summary>
        public ExcelWorkbookWriter()
        {
        }

        public ExcelWorkbookWriter(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// Starts a new Excel instance and adds a workbook to it. An instance started by automation
        /// stays hidden until ShowApplication sets Visible.
        /// </summary>
        public void CreateWorkbook()
        {
            this.excelApp = new ApplicationClass();
            this.workbook = this.excelApp.Workbooks.Add(true);
        }

        public void ShowApplication()
        {
            this.excelApp.Visible = true;
        }

        /// <summary>
        /// Element [row, column] goes to cell (startRow + row, startColumn + column), and Excel
        /// counts from 1. For example, a 2x3 array written at (5, 2) fills B5:D6, with values[0,0]
        /// in B5.
        /// </summary>
        public void WriteGrid(string[,] values, int startRow, int startColumn)
        {
            int rowCount = values.GetLength(0);
            int columnCount = values.GetLength(1);
            for (int row = 0; row < rowCount; row++)
            {
                for (int column = 0; column < columnCount; column++)
                {
                    // The leading apostrophe makes Excel store the entry as text, so "007" stays
                    // "007" and "=1+1" is not evaluated; the apostrophe itself is not shown. A
                    // null element yields just "'", an empty text cell.
                    this.excelApp.Cells[startRow + row, startColumn + column] = "'" + values[row, column];
                }
            }
        }

        /// <summary>
        /// No apostrophe is added here, so Excel parses the value as if it were typed: "42" becomes
        /// a number, and text starting with "=" becomes a formula.
        /// </summary>
        public void WriteCell(string value, int row, int column)
        {
            this.excelApp.Cells[row, column] = value;
        }

        /// <summary>
        /// Writes only the row values, not the column names, so a header row must be written
        /// separately, for instance with WriteCell or WriteGrid.
        /// </summary>
        public void WriteDataTable(DataTable table, int startRow, int startColumn)
        {
            int rowCount = table.Rows.Count;
            int columnCount = table.Columns.Count;
            for (int row = 0; row <= rowCount - 1; row++)
            {
                for (int column = 0; column <= columnCount - 1; column++)
                {
                    // Concatenation calls ToString on each field, so DBNull becomes empty text,
                    // and numbers and dates are stored as text in their current-culture string
                    // form.
                    this.excelApp.Cells[startRow + row, startColumn + column] = "'" + table.Rows[row][column];
                }
            }
        }

        /// <summary>
        /// Range.Text is the cell's displayed, formatted text rather than its underlying value, so
        /// number formats and column width affect what is returned.
        /// </summary>
        public string ReadCellText(int row, int column)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[row, column], this.excelApp.Cells[row, column]);
            return range.Text.ToString();
        }

        /// <summary>
        /// LinkToFile msoFalse and SaveWithDocument msoTrue embed a copy of the image. It is placed
        /// 10 points from the sheet's left and top edges and sized 150 by 150 points.
        /// </summary>
        public void InsertPicture(string picturePath)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            sheet.Shapes.AddPicture(picturePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 10, 10, 150, 150);
        }

        /// <summary>
        /// The parameters arrive as top, left, height, width, while AddPicture takes left, top,
        /// width, height, so the call reorders them; all values are in points.
        /// </summary>
        public void InsertPictureAt(string picturePath, int top, int left, int height, int width)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            sheet.Shapes.AddPicture(picturePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, left, top, width, height);
        }

        /// <summary>
        /// The index is 1-based and follows the tab order of the active workbook's Worksheets
        /// collection.
        /// </summary>
        public void RenameSheetByIndex(int index, string newName)
        {
            Worksheet sheet = (Worksheet)this.excelApp.Worksheets[index];
            sheet.Name = newName;
        }

        public void RenameSheet(string oldName, string newName)
        {
            // Looks the sheet up by its current name; an unknown name makes the COM call fail
            // before any rename happens.
            Worksheet sheet = (Worksheet)this.excelApp.Worksheets[oldName];
            sheet.Name = newName;
        }

        /// <summary>
        /// With Before and After both Missing, Excel inserts the sheet before the active one and
        /// makes it active, so later cell writes land on it. The rename happens after the sheet is
        /// added, so a rejected name leaves the new sheet under Excel's default name.
        /// </summary>
        public void AddSheet(string name)
        {
            Worksheet sheet = (Worksheet)this.workbook.Worksheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            sheet.Name = name;
        }

        /// <summary>
        /// Activation chooses the sheet that every Cells- and ActiveSheet-based method in this
        /// class writes to or formats.
        /// </summary>
        public void ActivateSheetByName(string name)
        {
            Worksheet sheet = (Worksheet)this.excelApp.Worksheets[name];
            sheet.Activate();
        }

        public void ActivateSheetByIndex(int index)
        {
            Worksheet sheet = (Worksheet)this.excelApp.Worksheets[index];
            sheet.Activate();
        }

        /// <summary>
        /// After a deletion, later sheets move down one index, so an index stored earlier can point
        /// to a different sheet.
        /// </summary>
        public void DeleteSheetByIndex(int index)
        {
            ((Worksheet)this.workbook.Worksheets[index]).Delete();
        }

        public void DeleteSheetByName(string name)
        {
            ((Worksheet)this.workbook.Worksheets[name]).Delete();
        }

        /// <summary>
        /// The two corner cells bound a rectangle that may span many rows and columns. On merge,
        /// Excel keeps only the upper-left cell's value.
        /// </summary>
        public void MergeCells(int startRow, int startColumn, int endRow, int endColumn)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.MergeCells = true;
        }

        public void SetAlignment(int startRow, int startColumn, int endRow, int endColumn, XlHAlign horizontal, XlVAlign vertical)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.HorizontalAlignment = horizontal;
            range.VerticalAlignment = vertical;
        }

        /// <summary>
        /// Draws a full grid: thin continuous lines in the automatic color on the four outer edges
        /// and on every inner row and column boundary, with no diagonals.
        /// </summary>
        public void SetDefaultBorders(int startRow, int startColumn, int endRow, int endColumn)
        {
            this.ApplyBorders(startRow, startColumn, endRow, endColumn, true, true, true, true, true, true, false, false, XlLineStyle.Continuous, XlBorderWeight.Thin, XlColorIndex.Automatic);
        }

        /// <summary>
        /// Every one of the eight borders is first reset to none, so the result shows exactly the
        /// flags passed and never keeps borders from earlier formatting. For example, passing only
        /// top and bottom on A1:C3 leaves just the outer top and bottom lines.
        /// </summary>
        public void ApplyBorders(int startRow, int startColumn, int endRow, int endColumn, bool top, bool bottom, bool left, bool right, bool insideHorizontal, bool insideVertical, bool diagonalDown, bool diagonalUp, XlLineStyle lineStyle, XlBorderWeight weight, XlColorIndex color)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlDiagonalDown].LineStyle = XlLineStyle.None;
            range.Borders[XlBordersIndex.xlDiagonalUp].LineStyle = XlLineStyle.None;
            // Each enabled border gets the same line style, weight and color index.
            if (top)
            {
                range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlEdgeTop].Weight = weight;
                range.Borders[XlBordersIndex.xlEdgeTop].ColorIndex = color;
            }

            if (bottom)
            {
                range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlEdgeBottom].Weight = weight;
                range.Borders[XlBordersIndex.xlEdgeBottom].ColorIndex = color;
            }

            if (left)
            {
                range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlEdgeLeft].Weight = weight;
                range.Borders[XlBordersIndex.xlEdgeLeft].ColorIndex = color;
            }

            if (right)
            {
                range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlEdgeRight].Weight = weight;
                range.Borders[XlBordersIndex.xlEdgeRight].ColorIndex = color;
            }

            if (insideVertical)
            {
                range.Borders[XlBordersIndex.xlInsideVertical].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlInsideVertical].Weight = weight;
                range.Borders[XlBordersIndex.xlInsideVertical].ColorIndex = color;
            }

            if (insideHorizontal)
            {
                range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlInsideHorizontal].Weight = weight;
                range.Borders[XlBordersIndex.xlInsideHorizontal].ColorIndex = color;
            }

            if (diagonalDown)
            {
                range.Borders[XlBordersIndex.xlDiagonalDown].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlDiagonalDown].Weight = weight;
                range.Borders[XlBordersIndex.xlDiagonalDown].ColorIndex = color;
            }

            if (diagonalUp)
            {
                range.Borders[XlBordersIndex.xlDiagonalUp].LineStyle = lineStyle;
                range.Borders[XlBordersIndex.xlDiagonalUp].Weight = weight;
                range.Borders[XlBordersIndex.xlDiagonalUp].ColorIndex = color;
            }

        }

        /// <summary>
        /// The pattern is forced to solid so the color index fills the whole cell.
        /// </summary>
        public void SetInteriorColor(int startRow, int startColumn, int endRow, int endColumn, XlColorIndex color)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Interior.ColorIndex = color;
            range.Interior.Pattern = XlPattern.Solid;
        }

        /// <summary>
        /// Unlike SetInteriorColor, the fill pattern is left to the caller.
        /// </summary>
        public void SetInteriorColorAndPattern(int startRow, int startColumn, int endRow, int endColumn, XlColorIndex color, XlPattern pattern)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Interior.ColorIndex = color;
            range.Interior.Pattern = pattern;

        }

        /// <summary>
        /// Builds a whole-row reference such as "3:5" for rows 3 to 5 on the active sheet; height
        /// is in points.
        /// </summary>
        public void SetRowHeight(int startRow, int endRow, int height)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Rows[startRow.ToString() + ":" + endRow.ToString(), System.Type.Missing];
            range.RowHeight = height;
        }

        /// <summary>
        /// The reference "n:n" selects row n on the active sheet; AutoFit then sizes its height to
        /// the contents.
        /// </summary>
        public void AutoFitRow(int row)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Rows[row.ToString() + ":" + row.ToString(), System.Type.Missing];
            range.EntireRow.AutoFit();
        }

        /// <summary>
        /// Takes column letters, so "A" and "C" give the reference "A:C". Width is in Excel's
        /// character-width units.
        /// </summary>
        public void SetColumnWidthByLetters(string startColumn, string endColumn, int width)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Columns[startColumn + ":" + endColumn, System.Type.Missing];
            range.ColumnWidth = width;

        }

        /// <summary>
        /// Same as SetColumnWidthByLetters, but the 1-based indices are first turned into letters;
        /// 1 and 3 give "A:C".
        /// </summary>
        public void SetColumnWidth(int startColumn, int endColumn, int width)
        {
            string startLetters = this.ColumnLetters(startColumn);
            string endLetters = this.ColumnLetters(endColumn);
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Columns[startLetters + ":" + endLetters, System.Type.Missing];
            range.ColumnWidth = width;
        }

        /// <summary>
        /// The letter is doubled into a reference such as "D:D" for one whole column on the active
        /// sheet.
        /// </summary>
        public void AutoFitColumnByLetter(string column)
        {
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Columns[column + ":" + column, System.Type.Missing];
            range.EntireColumn.AutoFit();
        }

        /// <summary>
        /// Numeric form of AutoFitColumnByLetter; the index passes through ColumnLetters, so 28
        /// fits column "AB".
        /// </summary>
        public void AutoFitColumn(int column)
        {
            string letters = this.ColumnLetters(column);
            Worksheet sheet = (Worksheet)this.excelApp.ActiveSheet;
            Range range = (Range)sheet.Columns[letters + ":" + letters, System.Type.Missing];
            range.EntireColumn.AutoFit();
        }

        public void SetFontColor(int startRow, int startColumn, int endRow, int endColumn, XlColorIndex color)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Font.ColorIndex = color;
        }

        public void SetFontStyle(int startRow, int startColumn, int endRow, int endColumn, bool bold, bool italic, XlUnderline underline)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Font.Bold = bold;
            range.Font.Underline = underline;
            range.Font.Italic = italic;
        }

        public void SetFont(int startRow, int startColumn, int endRow, int endColumn, string fontName, int fontSize)
        {
            Range range = this.excelApp.get_Range(this.excelApp.Cells[startRow, startColumn], this.excelApp.Cells[endRow, endColumn]);
            range.Font.Name = fontName;
            range.Font.Size = fontSize;
        }

        public void CreateWorkbookFrom(string templatePath)
        {
            this.excelApp = new ApplicationClass();
            this.workbook = this.excelApp.Workbooks.Add(templatePath);
            // Remembering the template path lets SaveWorkbook save back to the template.
            this.filePath = templatePath;
        }

        /// <summary>
        /// Saves to the path given to the constructor or to CreateWorkbookFrom. Returns false when
        /// no path was supplied, or when saving throws; the exception itself is discarded.
        /// </summary>
        public bool SaveWorkbook()
        {
            if (string.IsNullOrEmpty(this.filePath))
            {
                return false;
            }
            bool flag;
            try
            {
                // Only the path and exclusive access are given; Type.Missing leaves file format,
                // passwords and the other options at Excel's defaults.
                this.workbook.SaveAs(this.filePath, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Writes to the given path without changing filePath, so a later SaveWorkbook still
        /// targets the earlier path. Any exception is swallowed and reported as false.
        /// </summary>
        public bool SaveWorkbookAs(string path)
        {
            bool flag;
            try
            {
                this.workbook.SaveAs(path, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        public void CloseWorkbook()
        {

            // A Missing SaveChanges argument leaves the handling of unsaved changes to Excel.
            this.workbook.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
            // Quit ends the Excel instance. Clearing the fields and forcing a collection releases
            // this object's COM references, which can otherwise keep the Excel process alive after
            // Quit.
            this.excelApp.Quit();
            this.workbook = null;
            this.excelApp = null;
            GC.Collect();
        }

        public void CloseWorkbookSaving(bool saveChanges)
        {

            // With true, the workbook is saved under its current name before closing; with false,
            // unsaved changes are discarded.
            this.workbook.Close(saveChanges, System.Type.Missing, System.Type.Missing);
            this.excelApp.Quit();
            this.workbook = null;
            this.excelApp = null;
            GC.Collect();
        }

        public void CloseWorkbookSavingAs(bool saveChanges, string path)
        {

            // The path is the file name Excel uses when saveChanges is true.
            this.workbook.Close(saveChanges, path, System.Type.Missing);
            this.excelApp.Quit();
            this.workbook = null;
            this.excelApp = null;
            GC.Collect();
        }

        /// <summary>
        /// Splits a 1-based column index into two base-26 digits, each in 1 to 26, and maps both to
        /// letters. For 28, first = 1 and second = 2, giving "AB". For 26, the remainder is 0, so
        /// first drops to 0 and second becomes 26, giving "" + "Z" = "Z". This covers columns 1
        /// through 702 (A through ZZ).
        /// </summary>
        private string ColumnLetters(int column)
        {
            int first = column / 26;
            int second = column % 26;
            // A zero remainder means the last digit is Z (26), so one is borrowed from the leading
            // digit. For 52, the pair (2, 0) becomes (1, 26), giving "AZ".
            if (second == 0)
            {
                first--;
                second = 26;
            }
            string letters = this.ColumnLetter(first) + this.ColumnLetter(second);
            return letters;
        }

        /// <summary>
        /// Maps 1 to 26 onto A to Z. Any other value gives an empty string, so the leading digit 0
        /// that ColumnLetters passes for columns 1 to 26 adds no letter and leaves a single-letter
        /// name.
        /// </summary>
        private string ColumnLetter(int number)
        {
            string result;
            switch (number)
            {
                case 1:
                    result = "A";
                    break;
                case 2:
                    result = "B";
                    break;
                case 3:
                    result = "C";
                    break;
                case 4:
                    result = "D";
                    break;
                case 5:
                    result = "E";
                    break;
                case 6:
                    result = "F";
                    break;
                case 7:
                    result = "G";
                    break;
                case 8:
                    result = "H";
                    break;
                case 9:
                    result = "I";
                    break;
                case 10:
                    result = "J";
                    break;
                case 11:
                    result = "K";
                    break;
                case 12:
                    result = "L";
                    break;
                case 13:
                    result = "M";
                    break;
                case 14:
                    result = "N";
                    break;
                case 15:
                    result = "O";
                    break;
                case 16:
                    result = "P";
                    break;
                case 17:
                    result = "Q";
                    break;
                case 18:
                    result = "R";
                    break;
                case 19:
                    result = "S";
                    break;
                case 20:
                    result = "T";
                    break;
                case 21:
                    result = "U";
                    break;
                case 22:
                    result = "V";
                    break;
                case 23:
                    result = "W";
                    break;
                case 24:
                    result = "X";
                    break;
                case 25:
                    result = "Y";
                    break;
                case 26:
                    result = "Z";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }
    }
}
