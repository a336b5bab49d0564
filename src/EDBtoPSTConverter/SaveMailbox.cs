using System;
using System.Windows.Forms;

namespace EDBtoPSTConverter
{
    public partial class SaveMailbox : Form
    {
        private sealed partial class ProgressUpdater
        {
            /// <summary>
            /// Runs on the UI thread; the overall bar advances by one per saved folder, and the
            /// folder bar restarts at zero for the next folder.
            /// </summary>
            public void ApplyProgress()
            {
                // Throws if foldersaveCount is outside the bar's Minimum..Maximum range.
                Owner.fz.overallProgressBar.Value = Owner.foldersaveCount;
                Owner.fz.percentLabel.Text = percentage.ToString() + "%";
                Owner.fz.folderProgressBar.Value = 0;
            }
        }

        private sealed class FolderCountUpdater
        {
            public ProgressUpdater Progress;
            public p Owner;
            public ExMailHeaderClass messageHeader;

            public void ApplyMessageCount()
            {
                // The message number goes through ToString and int.Parse; a value beyond the bar's
                // Maximum throws.
                Owner.fz.folderProgressBar.Value = int.Parse(messageHeader.szNo.ToString());
            }
        }

        private sealed class MessageCompletionUpdater
        {
            public FolderCountUpdater Counter;
            public ProgressUpdater Progress;
            public p Owner;
            public int percentage1;

            /// <summary>
            /// Updates the saved count in the mailbox list, then the folder percentage and the
            /// status text with the current subject.
            /// </summary>
            public void ApplyCompletion()
            {
                if (Owner.fz.currentSavingLog != null)
                {
                    // szNo is zero-based, so after message 4 the count shown is 5.
                    Owner.fz.currentSavingLog.saved_message_count = Counter.messageHeader.szNo + 1;
                    // RefreshObject redraws only this log's row instead of rebuilding the list.
                    Owner.fz.mailboxListView.RefreshObject(Owner.fz.currentSavingLog);
                }

                Owner.fz.folderPercentLabel.Text = percentage1.ToString() + "%";
                Owner.fz.statusLabel.Text = StringResources.StringLookup.GetString(7750) + Counter.messageHeader.szSubject;
            }
        }
    }
}
