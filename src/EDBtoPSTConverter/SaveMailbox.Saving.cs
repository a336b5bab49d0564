namespace EDBtoPSTConverter
{
    public partial class SaveMailbox
    {
        /// <summary>
        /// The log of the mailbox being saved.
        /// </summary>
        private SavingLog currentSavingLog;

        /// <summary>
        /// The state of one save: the form, and the folders saved so far.
        /// </summary>
        private sealed class p
        {
            public SaveMailbox fz;
            public int foldersaveCount;
        }

        private sealed partial class ProgressUpdater
        {
            public p Owner;
            public int percentage;
        }
    }
}
