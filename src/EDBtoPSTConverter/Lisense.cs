namespace EDBtoPSTConverter
{
    /// <summary>
    /// Licence information handed to the About dialog.
    /// </summary>
    public class Lisense
    {
    }
}
