namespace EDBtoPSTConverter
{
    /// <summary>
    /// One mailbox's row in SaveMailbox's list.
    /// </summary>
    public class SavingLog
    {
        public string mailbox_name;
        public int saved_message_count;
    }
}
