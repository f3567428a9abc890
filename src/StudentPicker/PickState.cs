namespace StudentPicker
{
    /// <summary>
    /// What the main window is doing: nothing, question mode, or auto picking.
    /// </summary>
    enum PickState
    {
        Normal,
        Question,
        Auto
    }
}
