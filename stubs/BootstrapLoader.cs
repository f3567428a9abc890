// Stand-in for the obfuscator's start-up hook that prepares its string table; the stand-in
// table in StringTable.cs needs no preparation.
namespace Bootstrap
{
    public static class BootstrapLoader
    {
        public static void InitializeStatics()
        {
        }
    }
}
