namespace M
{
    /// <summary>
    /// Horizontal alignment values for ExcelWorkbookWriter.SetAlignment, in the spreadsheet's own
    /// numbering.
    /// </summary>
    enum SheetBorderStyle
    {
        Center = -4108
    }
}
