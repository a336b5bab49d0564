namespace EDBtoPSTConverter
{
    /// <summary>
    /// Product information shown by the About dialog.
    /// </summary>
    public class Product
    {
        public string pd_title;
        public string pd_version;
        public string pd_support;
        public string pd_buyurl;
    }
}
