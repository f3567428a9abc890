// Stand-in for the obfuscator's runtime string table that holds the program's hidden strings.
// Nothing is decoded and no text is held here: every string is empty and every switch is on.
namespace jx
{
    public static class StringTable
    {
        public static string gt(int index)
        {
            return "";
        }

        public static bool j(int index)
        {
            return true;
        }
    }
}
