/*
 * Saves a list of mailboxes, one PST file each, on a background thread while the dialog shows
 * progress. The constructor makes one list row per mailbox and sizes the overall bar by the folder
 * count, and showing the form starts SaveAll. SaveAll walks mailboxes, folders and messages in
 * order and passes each step to the UI thread through updater objects that share one SaveState.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ExchangeDatabase;
using PstStore;

namespace EDBtoPSTConverter
{
    public partial class SaveMailbox
    {
        private readonly List<Mailbox> mailboxes;
        private readonly string outputFolder;
        /// <summary>
        /// Kept index for index with mailboxes, so logs[m] is the row of mailboxes[m].
        /// </summary>
        private readonly List<SavingLog> logs = new List<SavingLog>();
        private readonly int folderTotal;
        private Thread saveThread;

        /// <summary>
        /// The log of the mailbox being saved.
        /// </summary>
        private SavingLog currentSavingLog;

        /// <summary>
        /// Saves each mailbox to "mailbox.pst" in outputFolder once the dialog is shown.
        /// </summary>
        public SaveMailbox(List<Mailbox> mailboxes, string outputFolder)
        {
            InitializeComponent();
            this.mailboxes = mailboxes;
            this.outputFolder = outputFolder;
            foreach (Mailbox mailbox in mailboxes)
            {
                logs.Add(new SavingLog { mailbox_name = mailbox.Name });
                folderTotal += mailbox.Folders.Count;
            }
            // Mailboxes with 2 and 1 folders give folderTotal 3, so the bar is full once all three
            // folders are saved.
            overallProgressBar.Maximum = folderTotal;
            mailboxListView.SetObjects(logs);
            // Starting on Shown means the window handle exists before the thread's first Invoke,
            // and as a background thread it does not keep the process alive.
            Shown += delegate
            {
                saveThread = new Thread(SaveAll) { IsBackground = true };
                saveThread.Start();
            };
        }

        /// <summary>
        /// Runs on the save thread; every update of the controls goes through Invoke.
        /// </summary>
        private void SaveAll()
        {
            SaveState state = new SaveState { Dialog = this };
            ProgressUpdater progress = new ProgressUpdater { Owner = state };
            for (int m = 0; m < mailboxes.Count; m++)
            {
                currentSavingLog = logs[m];
                // Disposing closes the writer, so each file is complete before the next mailbox
                // starts.
                using (PstFile pst = new PstFile(outputFolder, mailboxes[m].Name))
                {
                    foreach (MailFolder folder in mailboxes[m].Folders)
                    {
                        // An empty folder sets the bar's maximum to 0 and skips the loop, so no
                        // division by a zero count runs.
                        int count = folder.Subjects.Count;
                        Invoke((MethodInvoker)delegate { folderProgressBar.Maximum = count; });
                        for (int i = 0; i < count; i++)
                        {
                            FolderCountUpdater counter = new FolderCountUpdater
                            {
                                Owner = state,
                                messageHeader = new ExMailHeaderClass { szNo = i, szSubject = folder.Subjects[i] }
                            };
                            // Invoke waits for the UI thread, so each update has run before the
                            // save thread takes its next step.
                            Invoke(new MethodInvoker(counter.ApplyMessageCount));
                            pst.AddMessage(folder.Name, folder.Subjects[i]);
                            // With 3 messages the folder percentage goes 33, 66, then 100.
                            MessageCompletionUpdater completion = new MessageCompletionUpdater
                            {
                                Counter = counter,
                                Owner = state,
                                folderPercentage = (i + 1) * 100 / count
                            };
                            Invoke(new MethodInvoker(completion.ApplyCompletion));
                        }
                        // Counted over all mailboxes and reached only after a folder, so
                        // folderTotal is at least 1 here; with 3 folders the overall percentage
                        // goes 33, 66, 100.
                        state.foldersaveCount++;
                        progress.percentage = state.foldersaveCount * 100 / folderTotal;
                        Invoke(new MethodInvoker(progress.ApplyProgress));
                    }
                }
            }
        }

        /// <summary>
        /// The state of one save: the form, and the folders saved so far.
        /// </summary>
        private sealed class SaveState
        {
            public SaveMailbox Dialog;
            public int foldersaveCount;
        }

        private sealed partial class ProgressUpdater
        {
            public SaveState Owner;
            public int percentage;
        }
    }
}
