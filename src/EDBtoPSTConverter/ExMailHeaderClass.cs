namespace EDBtoPSTConverter
{
    /// <summary>
    /// The header of the message being saved.
    /// </summary>
    public class ExMailHeaderClass
    {
        /// <summary>
        /// The message's zero-based number within its folder.
        /// </summary>
        public int szNo;
        public string szSubject;
    }
}
