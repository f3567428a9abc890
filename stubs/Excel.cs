// Stand-in for the spreadsheet application's COM interop (Microsoft.Office.Interop.Excel and
// Microsoft.Office.Core), which needs the application installed. It keeps the members that the
// program calls and hands the work to ClosedXML, so a saved workbook is a real .xlsx file with the
// cells, merges, alignment, borders, fills, fonts, sizes and pictures that were set. Cell values
// are stored as text, and a leading apostrophe marks text as it does in the application.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { None = -4142, Continuous = 1 }

    public enum XlBorderWeight { Thin = 2 }

    public enum XlColorIndex { Automatic = -4105 }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlPattern { Solid = 1 }

    public enum XlHAlign { xlHAlignCenter = -4108 }

    public enum XlVAlign { xlVAlignCenter = -4108 }

    public enum XlUnderline { }

    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public class _Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>There is no application window, so this is only kept.</summary>
        public bool Visible { get; set; }

        public object ActiveSheet
        {
            get { return workbooks.Active.ActiveSheet; }
        }

        public Sheets Worksheets
        {
            get { return workbooks.Active.Worksheets; }
        }

        public Range Cells
        {
            get { return ((Worksheet)ActiveSheet).Cells; }
        }

        public Range get_Range(object cell1, object cell2)
        {
            Range first = (Range)cell1;
            Range second = (Range)cell2;
            return new Range(first.Sheet,
                Math.Min(first.FirstRow, second.FirstRow), Math.Min(first.FirstColumn, second.FirstColumn),
                Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
        }

        public void Quit()
        {
            workbooks.CloseAll();
        }
    }

    public class ApplicationClass : _Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbook Active
        {
            get { return books[books.Count - 1]; }
        }

        /// <summary>
        /// A path opens that workbook as the template; anything else makes a blank workbook.
        /// </summary>
        public Workbook Add(object template)
        {
            XLWorkbook book;
            if (template is string)
            {
                book = new XLWorkbook((string)template);
            }
            else
            {
                book = new XLWorkbook();
                book.Worksheets.Add("Sheet1");
            }
            Workbook workbook = new Workbook(this, book);
            books.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            books.Remove(workbook);
        }

        internal void CloseAll()
        {
            while (books.Count > 0)
            {
                Active.Close(false, Type.Missing, Type.Missing);
            }
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        internal readonly XLWorkbook Book;
        internal IXLWorksheet Active;

        internal Workbook(Workbooks owner, XLWorkbook book)
        {
            this.owner = owner;
            Book = book;
            Active = book.Worksheet(1);
        }

        internal Worksheet ActiveSheet
        {
            get { return new Worksheet(this, Active); }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        public void Save()
        {
            Book.Save();
        }

        /// <summary>
        /// Writes the workbook to the path whatever its extension, as the application does.
        /// </summary>
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            using (FileStream stream = new FileStream((string)filename, FileMode.Create))
            {
                Book.SaveAs(stream);
            }
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (saveChanges is bool && (bool)saveChanges)
            {
                if (filename is string)
                {
                    SaveAs(filename, null, null, null, null, null, XlSaveAsAccessMode.xlExclusive, null, null, null, null, null);
                }
                else
                {
                    Save();
                }
            }
            owner.Remove(this);
            Book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        public object this[object index]
        {
            get
            {
                IXLWorksheet sheet = index is string ? workbook.Book.Worksheet((string)index) : workbook.Book.Worksheet(Convert.ToInt32(index));
                return new Worksheet(workbook, sheet);
            }
        }

        /// <summary>Inserts a new sheet before the active one and makes it active.</summary>
        public object Add(object before, object after, object count, object type)
        {
            int number = workbook.Book.Worksheets.Count + 1;
            while (workbook.Book.Worksheets.Contains("Sheet" + number))
            {
                number++;
            }
            workbook.Active = workbook.Book.Worksheets.Add("Sheet" + number, workbook.Active.Position);
            return workbook.ActiveSheet;
        }
    }

    public class Worksheet
    {
        private readonly Workbook workbook;
        private readonly IXLWorksheet sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            this.workbook = workbook;
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.Name; }
            set { sheet.Name = value; }
        }

        public Shapes Shapes
        {
            get { return new Shapes(sheet); }
        }

        internal Range Cells
        {
            get { return new Range(sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        public Range Rows
        {
            get { return Cells; }
        }

        public Range Columns
        {
            get { return Cells; }
        }

        public void Activate()
        {
            workbook.Active = sheet;
        }

        public void Delete()
        {
            bool wasActive = workbook.Active == sheet;
            sheet.Delete();
            if (wasActive)
            {
                workbook.Active = workbook.Book.Worksheet(1);
            }
        }
    }

    public class Shapes
    {
        private readonly IXLWorksheet sheet;

        internal Shapes(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Places the picture; positions and sizes are in points.</summary>
        public void AddPicture(string filename, Microsoft.Office.Core.MsoTriState linkToFile, Microsoft.Office.Core.MsoTriState saveWithDocument, float left, float top, float width, float height)
        {
            sheet.AddPicture(filename).MoveTo(Pixels(left), Pixels(top)).WithSize(Pixels(width), Pixels(height));
        }

        private static int Pixels(float points)
        {
            return (int)Math.Round(points * 96 / 72);
        }
    }

    /// <summary>
    /// A rectangle of cells, 1-based. Indexing with a row and a column gives one cell counted from
    /// the top left; indexing with "3:5" gives whole rows and with "A:B" whole columns.
    /// </summary>
    public class Range
    {
        internal readonly IXLWorksheet Sheet;
        internal readonly int FirstRow;
        internal readonly int FirstColumn;
        internal readonly int LastRow;
        internal readonly int LastColumn;

        internal Range(IXLWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            Sheet = sheet;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        internal IXLRange Cells
        {
            get { return Sheet.Range(FirstRow, FirstColumn, LastRow, LastColumn); }
        }

        public object this[object row, object column]
        {
            get
            {
                string reference = row as string;
                if (reference == null)
                {
                    int r = FirstRow + Convert.ToInt32(row) - 1;
                    int c = FirstColumn + Convert.ToInt32(column) - 1;
                    return new Range(Sheet, r, c, r, c);
                }
                string[] ends = reference.Split(':');
                int first;
                if (int.TryParse(ends[0], out first))
                {
                    return new Range(Sheet, first, 1, int.Parse(ends[1]), XLHelper.MaxColumnNumber);
                }
                return new Range(Sheet, 1, XLHelper.GetColumnNumberFromLetter(ends[0]), XLHelper.MaxRowNumber, XLHelper.GetColumnNumberFromLetter(ends[1]));
            }
            set
            {
                Range cell = (Range)this[row, column];
                string text = Convert.ToString(value);
                if (text.StartsWith("'"))
                {
                    text = text.Substring(1);
                }
                Sheet.Cell(cell.FirstRow, cell.FirstColumn).SetValue(text);
            }
        }

        /// <summary>The top left cell's value as it is displayed.</summary>
        public object Text
        {
            get { return Sheet.Cell(FirstRow, FirstColumn).GetFormattedString(); }
        }

        public object MergeCells
        {
            set
            {
                if ((bool)value)
                {
                    Cells.Merge();
                }
                else
                {
                    Cells.Unmerge();
                }
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case (int)XlHAlign.xlHAlignCenter: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case -4131: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case -4152: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    default: Cells.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }

        public object VerticalAlignment
        {
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case (int)XlVAlign.xlVAlignCenter: Cells.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center; break;
                    case -4160: Cells.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top; break;
                    default: Cells.Style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom; break;
                }
            }
        }

        public Borders Borders
        {
            get { return new Borders(this); }
        }

        public Interior Interior
        {
            get { return new Interior(Cells.Style); }
        }

        public Font Font
        {
            get { return new Font(Cells.Style); }
        }

        public object RowHeight
        {
            set { Sheet.Rows(FirstRow, LastRow).Height = Convert.ToDouble(value); }
        }

        public object ColumnWidth
        {
            set { Sheet.Columns(FirstColumn, LastColumn).Width = Convert.ToDouble(value); }
        }

        public Range EntireRow
        {
            get { return new Range(Sheet, FirstRow, 1, LastRow, XLHelper.MaxColumnNumber); }
        }

        public Range EntireColumn
        {
            get { return new Range(Sheet, 1, FirstColumn, XLHelper.MaxRowNumber, LastColumn); }
        }

        /// <summary>Fits whole rows to their contents, or else the columns of the range.</summary>
        public void AutoFit()
        {
            if (FirstColumn == 1 && LastColumn == XLHelper.MaxColumnNumber)
            {
                Sheet.Rows(FirstRow, LastRow).AdjustToContents();
            }
            else
            {
                Sheet.Columns(FirstColumn, LastColumn).AdjustToContents();
            }
        }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex index]
        {
            get { return new Border(range.Cells, index); }
        }
    }

    /// <summary>
    /// One of a range's borders: the four edges of the whole range, the lines between its rows or
    /// columns, or a diagonal through each cell.
    /// </summary>
    public class Border
    {
        private readonly IXLRange cells;
        private readonly XlBordersIndex index;

        internal Border(IXLRange cells, XlBordersIndex index)
        {
            this.cells = cells;
            this.index = index;
        }

        public object LineStyle
        {
            set { Apply((XlLineStyle)value == XlLineStyle.None ? XLBorderStyleValues.None : XLBorderStyleValues.Thin, null); }
        }

        /// <summary>Thin is the only weight that is named, and it draws a thin line.</summary>
        public object Weight
        {
            set { Apply(XLBorderStyleValues.Thin, null); }
        }

        public object ColorIndex
        {
            set { Apply(null, Palette.Color(value)); }
        }

        private void Apply(XLBorderStyleValues? line, XLColor color)
        {
            int rows = cells.RowCount();
            int columns = cells.ColumnCount();
            IXLBorder border;
            switch (index)
            {
                case XlBordersIndex.xlEdgeTop:
                    border = cells.FirstRow().Style.Border;
                    Set(line, color, v => border.TopBorder = v, c => border.TopBorderColor = c);
                    break;
                case XlBordersIndex.xlEdgeBottom:
                    border = cells.LastRow().Style.Border;
                    Set(line, color, v => border.BottomBorder = v, c => border.BottomBorderColor = c);
                    break;
                case XlBordersIndex.xlEdgeLeft:
                    border = cells.FirstColumn().Style.Border;
                    Set(line, color, v => border.LeftBorder = v, c => border.LeftBorderColor = c);
                    break;
                case XlBordersIndex.xlEdgeRight:
                    border = cells.LastColumn().Style.Border;
                    Set(line, color, v => border.RightBorder = v, c => border.RightBorderColor = c);
                    break;
                case XlBordersIndex.xlInsideHorizontal:
                    if (rows < 2) break;
                    border = cells.Rows(1, rows - 1).Style.Border;
                    Set(line, color, v => border.BottomBorder = v, c => border.BottomBorderColor = c);
                    break;
                case XlBordersIndex.xlInsideVertical:
                    if (columns < 2) break;
                    border = cells.Columns(1, columns - 1).Style.Border;
                    Set(line, color, v => border.RightBorder = v, c => border.RightBorderColor = c);
                    break;
                default:
                    border = cells.Style.Border;
                    bool down = index == XlBordersIndex.xlDiagonalDown;
                    Set(line, color, v =>
                    {
                        border.DiagonalBorder = v;
                        if (down) border.DiagonalDown = v != XLBorderStyleValues.None;
                        else border.DiagonalUp = v != XLBorderStyleValues.None;
                    }, c => border.DiagonalBorderColor = c);
                    break;
            }
        }

        private static void Set(XLBorderStyleValues? line, XLColor color, Action<XLBorderStyleValues> setLine, Action<XLColor> setColor)
        {
            if (line.HasValue) setLine(line.Value);
            if (color != null) setColor(color);
        }
    }

    public class Interior
    {
        private readonly IXLStyle style;

        internal Interior(IXLStyle style)
        {
            this.style = style;
        }

        public object ColorIndex
        {
            set { style.Fill.BackgroundColor = Palette.Color(value); }
        }

        /// <summary>Solid is the only pattern that is named.</summary>
        public object Pattern
        {
            set { style.Fill.PatternType = XLFillPatternValues.Solid; }
        }
    }

    public class Font
    {
        private readonly IXLStyle style;

        internal Font(IXLStyle style)
        {
            this.style = style;
        }

        public object ColorIndex
        {
            set { style.Font.FontColor = Palette.Color(value); }
        }

        public object Bold
        {
            set { style.Font.Bold = (bool)value; }
        }

        public object Italic
        {
            set { style.Font.Italic = (bool)value; }
        }

        /// <summary>The application's underline kinds above zero are single lines.</summary>
        public object Underline
        {
            set { style.Font.Underline = Convert.ToInt32(value) > 0 ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None; }
        }

        public object Name
        {
            set { style.Font.FontName = (string)value; }
        }

        public object Size
        {
            set { style.Font.FontSize = Convert.ToDouble(value); }
        }
    }

    internal static class Palette
    {
        /// <summary>
        /// The application's colour index n is the file format's indexed colour n + 7; the
        /// automatic colour is the file format's system foreground, index 64.
        /// </summary>
        internal static XLColor Color(object colorIndex)
        {
            int index = Convert.ToInt32(colorIndex);
            return XLColor.FromIndex(index > 0 ? index + 7 : 64);
        }
    }
}
