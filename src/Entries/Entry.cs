namespace Entries
{
    /// <summary>
    /// One named parameter for Database.InsertWithParameters: Data is text for
    /// ParameterKind.String and a byte array for ParameterKind.Binary.
    /// </summary>
    class Entry
    {
        public string Name;
        public ParameterKind Kind;
        public object Data;
    }
}
