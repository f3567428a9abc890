namespace Records
{
    struct NamePath
    {
        public string Name;
        public string Path;
    }
}
