namespace Entries
{
    /// <summary>
    /// How Database.InsertWithParameters passes an Entry's data.
    /// </summary>
    enum ParameterKind
    {
        String,
        Binary
    }
}
