// Stand-in for Outlook's message store, which these machines lack. A "PST file" is
// <mailbox>.pst in the chosen folder, UTF-8 text with one line per saved message,
// folder<TAB>subject, in the order saved.
using System;
using System.IO;
using System.Text;

namespace PstStore
{
    public class PstFile : IDisposable
    {
        private readonly StreamWriter writer;

        public PstFile(string outputFolder, string mailboxName)
        {
            writer = new StreamWriter(Path.Combine(outputFolder, mailboxName + ".pst"), false, new UTF8Encoding(false));
        }

        public void AddMessage(string folderName, string subject)
        {
            writer.WriteLine(folderName + "\t" + subject);
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
