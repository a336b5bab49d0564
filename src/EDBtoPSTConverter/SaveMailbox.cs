/*
 * Holds callbacks that each apply one step of mailbox-save progress to the SaveMailbox form. They
 * reach it through SaveState.Dialog. ProgressUpdater runs after a folder finishes.
 * FolderCountUpdater moves the folder bar to the current message. MessageCompletionUpdater updates
 * the log row, folder percentage and status text for a saved message.
 */
using System;
using System.Windows.Forms;

namespace EDBtoPSTConverter
{
    public partial class SaveMailbox : Form
    {
        private sealed partial class ProgressUpdater
        {
            public void ApplyProgress()
            {
                // The overall bar counts finished folders, and the folder bar is reset to 0 for
                // the next folder.
                Owner.Dialog.overallProgressBar.Value = Owner.foldersaveCount;
                Owner.Dialog.percentLabel.Text = percentage.ToString() + "%";
                Owner.Dialog.folderProgressBar.Value = 0;
            }
        }

        private sealed class FolderCountUpdater
        {
            public SaveState Owner;
            public ExMailHeaderClass messageHeader;

            public void ApplyMessageCount()
            {
                // A message number beyond the bar's Maximum throws.
                Owner.Dialog.folderProgressBar.Value = messageHeader.szNo;
            }
        }

        private sealed class MessageCompletionUpdater
        {
            public FolderCountUpdater Counter;
            public SaveState Owner;
            public int folderPercentage;

            public void ApplyCompletion()
            {
                if (Owner.Dialog.currentSavingLog != null)
                {
                    // Treats szNo as zero-based, so message number 4 records 5 saved messages.
                    Owner.Dialog.currentSavingLog.saved_message_count = Counter.messageHeader.szNo + 1;
                    // Redraws just this log's row in the list; when no log is current, only the
                    // labels below change.
                    Owner.Dialog.mailboxListView.RefreshObject(Owner.Dialog.currentSavingLog);
                }

                Owner.Dialog.folderPercentLabel.Text = folderPercentage.ToString() + "%";
                Owner.Dialog.statusLabel.Text = StringResources.StringLookup.GetString(7750) + Counter.messageHeader.szSubject;
            }
        }
    }
}
