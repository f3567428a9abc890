namespace k
{
    /// <summary>
    /// Vertical alignment values for ExcelWorkbookWriter.SetAlignment, in the spreadsheet's own
    /// numbering.
    /// </summary>
    enum SheetAlignment
    {
        Center = -4108
    }
}
