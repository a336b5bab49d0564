// Stand-in for the Exchange database engine, which these machines lack. The "database" is a
// UTF-8 text file with one message a line: mailbox<TAB>folder<TAB>subject. Mailboxes, their
// folders and the folders' messages keep the order in which they first appear.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ExchangeDatabase
{
    public class MailFolder
    {
        public string Name;
        public List<string> Subjects = new List<string>();
    }

    public class Mailbox
    {
        public string Name;
        public List<MailFolder> Folders = new List<MailFolder>();
    }

    public class MailboxDatabase
    {
        public List<Mailbox> Mailboxes = new List<Mailbox>();

        /// <summary>
        /// Reads the file; a non-blank line without three fields throws an InvalidDataException
        /// that names the line.
        /// </summary>
        public static MailboxDatabase Open(string path)
        {
            MailboxDatabase database = new MailboxDatabase();
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] fields = lines[i].Split('\t');
                if (fields.Length != 3)
                    throw new InvalidDataException(string.Format("Line {0} of {1} does not hold mailbox, folder and subject.", i + 1, path));

                Mailbox mailbox = database.Mailboxes.Find(m => m.Name == fields[0]);
                if (mailbox == null)
                {
                    mailbox = new Mailbox { Name = fields[0] };
                    database.Mailboxes.Add(mailbox);
                }
                MailFolder folder = mailbox.Folders.Find(f => f.Name == fields[1]);
                if (folder == null)
                {
                    folder = new MailFolder { Name = fields[1] };
                    mailbox.Folders.Add(folder);
                }
                folder.Subjects.Add(fields[2]);
            }
            return database;
        }
    }
}
