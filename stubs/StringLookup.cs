// Stand-in for the program's hidden string table, which is not part of this source. It does not
// decode anything: each key comes back as its decimal text, so GetString(7936) gives "7936".
namespace StringResources
{
    public static class StringLookup
    {
        public static string GetString(int key)
        {
            return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
