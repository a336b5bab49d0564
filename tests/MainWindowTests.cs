/*
 * Tests the main window: its menus when started from the program's entry point, the About dialog,
 * the version string lists, opening a database into the tree, and the icon reader. Private fields
 * and methods are reached by reflection through TestSupport, and modal windows are checked and
 * closed by WhileModal.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EDBtoPSTConverter.Tests.TestSupport;

namespace EDBtoPSTConverter.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The blank line is skipped when read, giving alice with Inbox and Sent, and bob with
        /// Inbox.
        /// </summary>
        private const string TwoMailboxes = "alice\tInbox\tHello\nalice\tSent\tRe: Hello\n\nbob\tInbox\tReport\n";

        [Fact]
        public void StartShowsTheMainWindowWithItsMenu()
        {
            // Invoked with no arguments, so the entry point takes none; it returns only once
            // WhileModal closes the window it shows.
            MethodInfo main = typeof(EDBtoPSTConverter).Assembly.EntryPoint;
            Assert.True(WhileModal(() => main.Invoke(null, null), shown =>
            {
                Assert.IsType<EDBtoPSTConverter>(shown);
                ToolStripItemCollection menus = shown.MainMenuStrip.Items;
                Assert.Equal(new[] { "&File", "&Help" }, new[] { menus[0].Text, menus[1].Text });
                ToolStripItemCollection file = ((ToolStripMenuItem)menus[0]).DropDownItems;
                Assert.Equal("&Open...", file[0].Text);
                // The second item is Save, disabled until a database is open; the third is the
                // separator, so Exit is the fourth.
                Assert.False(file[1].Enabled);
                Assert.Equal("E&xit", file[3].Text);
                Assert.Equal("&About...", ((ToolStripMenuItem)menus[1]).DropDownItems[0].Text);
            }));
        }

        [Fact]
        public void AboutShowsTheProductAndTheAssembly()
        {
            using (EDBtoPSTConverter window = new EDBtoPSTConverter())
            {
                ToolStripItem about = ((ToolStripMenuItem)window.MainMenuStrip.Items[1]).DropDownItems[0];
                // PerformClick opens the About dialog modally and returns once WhileModal has
                // checked and closed it.
                Assert.True(WhileModal(about.PerformClick, dialog =>
                {
                    Assert.Equal("About EDB to PST Converter", dialog.Text);
                    Assert.Equal("EDB to PST Converter", Get<Label>(dialog, "productNameLabel").Text);
                    Assert.Equal("Version 1.0.0.0", Get<Label>(dialog, "versionLabel").Text);
                    Assert.Equal("Copyright © 2026 The EDB to PST Converter developers", Get<Label>(dialog, "copyrightLabel").Text);
                    Assert.Equal("The EDB to PST Converter developers", Get<Label>(dialog, "companyLabel").Text);
                    Assert.Equal("This product is licensed to: ", Get<Label>(dialog, "licensedToLabel").Text);
                    Assert.Equal("support@example.com", Get<Label>(dialog, "supportLabel").Text);
                    Assert.Equal("https://www.example.com/buy", Get<Label>(dialog, "buyUrlLabel").Text);
                }));
            }
        }

        [Fact]
        public void VersionListsFollowVersionAndCategory()
        {
            using (EDBtoPSTConverter window = new EDBtoPSTConverter())
            {
                foreach (int version in new[] { 2003, 2007 })
                {
                    // Each category key is paired with the list length expected for both 2003 and
                    // 2007.
                    int[] categories = { 217316, 205756, 221350, 1876, 1856, 220270 };
                    int[] lengths = { 7, 3, 1, 91, 161, 52 };
                    for (int i = 0; i < categories.Length; i++)
                    {
                        string[] first = VersionStrings(window, version, categories[i].ToString());
                        Assert.Equal(lengths[i], first.Length);
                        // A second call must give a new array, not the one returned before.
                        Assert.NotSame(first, VersionStrings(window, version, categories[i].ToString()));
                    }
                }

                // 2013 gives its own lengths, and a one-element array holding an empty string for
                // key 205756.
                Assert.Equal(3, VersionStrings(window, 2013, "217316").Length);
                Assert.Equal(2, VersionStrings(window, 2013, "1876").Length);
                Assert.Single(VersionStrings(window, 2013, "1856"));
                Assert.Equal(new[] { "" }, VersionStrings(window, 2013, "205756"));

                // 2010 returns the form's own arrays, the same instance on each call, so writing
                // into the result changes the field.
                Assert.Same(Get<string[]>(window, "exchange2010FirstList"), VersionStrings(window, 2010, "217316"));
                Assert.Same(Get<string[]>(window, "exchange2010SecondList"), VersionStrings(window, 2010, "205756"));
                Assert.Same(VersionStrings(window, 2010, "205756"), VersionStrings(window, 2010, "205756"));

                // Version 2016 and a null category each give a one-element array holding an empty
                // string.
                Assert.Equal(new[] { "" }, VersionStrings(window, 2016, "217316"));
                Assert.Equal(new[] { "" }, VersionStrings(window, 2003, null));
            }
        }

        [Fact]
        public void OpenShowsMailboxesAndFoldersWithTheShellIcons()
        {
            string path = WriteDatabase(TwoMailboxes);
            using (EDBtoPSTConverter window = new EDBtoPSTConverter())
            {
                // Called through reflection with the path as its one argument, bypassing the Open
                // menu item.
                Call(window, "OpenDatabase", path);

                TreeView tree = Get<TreeView>(window, "databaseTreeView");
                TreeNode root = (TreeNode)Assert.Single(tree.Nodes);
                Assert.Equal(Path.GetFileName(path), root.Text);
                // The root uses image 0; mailboxes and folders use 1 and switch to 2 when
                // selected, for three images in all.
                Assert.Equal(0, root.ImageIndex);
                Assert.Equal(new[] { "alice", "bob" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
                Assert.Equal(new[] { "Inbox", "Sent" }, new[] { root.Nodes[0].Nodes[0].Text, root.Nodes[0].Nodes[1].Text });
                Assert.Equal("Inbox", ((TreeNode)Assert.Single(root.Nodes[1].Nodes)).Text);
                foreach (TreeNode node in new[] { root.Nodes[0], root.Nodes[0].Nodes[1], root.Nodes[1].Nodes[0] })
                {
                    Assert.Equal(1, node.ImageIndex);
                    Assert.Equal(2, node.SelectedImageIndex);
                }
                Assert.Equal(3, tree.ImageList.Images.Count);
                // Opening a database enables Save.
                Assert.True(Get<ToolStripMenuItem>(window, "saveMenuItem").Enabled);
            }
        }

        [Fact]
        public void OpenOfABadFileSaysWhyAndKeepsTheTree()
        {
            string good = WriteDatabase(TwoMailboxes);
            // The second line has only two fields, so reading this file fails.
            string bad = WriteDatabase("alice\tInbox\tHello\nalice\tInbox\n");
            using (EDBtoPSTConverter window = new EDBtoPSTConverter())
            {
                Call(window, "OpenDatabase", good);
                TreeView tree = Get<TreeView>(window, "databaseTreeView");
                TreeNode root = tree.Nodes[0];

                // The failure must bring up a modal window, which is closed without checks.
                Assert.True(WhileModal(() => Call(window, "OpenDatabase", bad), box => { }));

                // The tree still holds the same root node, with the two mailboxes from the good
                // file.
                Assert.Same(root, Assert.Single(tree.Nodes));
                Assert.Equal(2, root.Nodes.Count);
            }
        }

        [Fact]
        public void IconReaderGivesSmallAndLargeFileIconsAndFolderIcons()
        {
            using (Icon small = IconReader.GetFileIcon("mail.edb", IconReader.IconSize.Small, false))
            using (Icon large = IconReader.GetFileIcon("mail.edb", IconReader.IconSize.Large, false))
            using (Icon open = IconReader.GetFolderIcon(IconReader.IconSize.Small, IconReader.FolderType.Open))
            using (Icon closed = IconReader.GetFolderIcon(IconReader.IconSize.Large, IconReader.FolderType.Closed))
            {
                // Small icons are expected 16 pixels wide and large ones 32, for files and folders
                // alike.
                Assert.Equal(16, small.Width);
                Assert.Equal(32, large.Width);
                Assert.Equal(16, open.Width);
                Assert.Equal(32, closed.Width);
            }
        }

        /// <summary>
        /// Passes null as the third argument of GetVersionStrings.
        /// </summary>
        private static string[] VersionStrings(EDBtoPSTConverter window, int version, string category)
        {
            return (string[])Call(window, "GetVersionStrings", version, category, null);
        }
    }
}
