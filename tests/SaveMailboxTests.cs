/*
 * Runs a full save of two mailboxes into a fresh temporary folder and checks the files written and
 * the dialog's final progress bars, list rows and status.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ExchangeDatabase;
using Xunit;
using static EDBtoPSTConverter.Tests.TestSupport;

namespace EDBtoPSTConverter.Tests
{
    public class SaveMailboxTests
    {
        [Fact]
        public void SaveWritesEachMailboxAndEndsAtItsFinalFigures()
        {
            // The lines interleave mailboxes; reading groups them in first-seen order, giving
            // three folders: alice Inbox and Sent, and bob Inbox.
            string path = WriteDatabase("alice\tInbox\tHello\nbob\tInbox\tReport\nalice\tInbox\tLunch?\nalice\tSent\tRe: Hello\nbob\tInbox\tMinutes\n");
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(output);

            using (SaveMailbox dialog = new SaveMailbox(MailboxDatabase.Open(path).Mailboxes, output))
            {
                // Show raises Shown, which starts the save thread; DoEvents lets the thread's
                // waiting Invoke calls run, and the loop ends once the thread has started and
                // finished, or after 20 seconds.
                dialog.Show();
                Stopwatch clock = Stopwatch.StartNew();
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                } while ((Get<Thread>(dialog, "saveThread") == null || Get<Thread>(dialog, "saveThread").IsAlive) && clock.Elapsed.TotalSeconds < 20);

                Assert.Equal(new[] { "Inbox\tHello", "Inbox\tLunch?", "Sent\tRe: Hello" }, File.ReadAllLines(Path.Combine(output, "alice.pst")));
                Assert.Equal(new[] { "Inbox\tReport", "Inbox\tMinutes" }, File.ReadAllLines(Path.Combine(output, "bob.pst")));
                // The overall bar ends at the folder total of 3.
                Assert.Equal(3, Get<ProgressBar>(dialog, "overallProgressBar").Value);
                Assert.Equal(0, Get<ProgressBar>(dialog, "folderProgressBar").Value);
                Assert.Equal("100%", Get<Label>(dialog, "percentLabel").Text);
                Assert.Equal("100%", Get<Label>(dialog, "folderPercentLabel").Text);
                ObjectListView list = Get<ObjectListView>(dialog, "mailboxListView");
                // Rows keep mailbox order and show the saved counts 1 and 2.
                Assert.Equal(new[] { "alice", "1" }, new[] { list.Items[0].SubItems[0].Text, list.Items[0].SubItems[1].Text });
                Assert.Equal(new[] { "bob", "2" }, new[] { list.Items[1].SubItems[0].Text, list.Items[1].SubItems[1].Text });
                // The status ends with the last subject saved, after the lookup string for key
                // 7750.
                Assert.Equal(StringResources.StringLookup.GetString(7750) + "Minutes", Get<Label>(dialog, "statusLabel").Text);
            }
        }
    }
}
