/*
 * Shows an Exchange database as a tree and hands its mailboxes to a save dialog. The open handler
 * picks a file and passes the path to OpenDatabase. OpenDatabase calls MailboxDatabase.Open and,
 * only on success, rebuilds the icons and the tree of file, mailboxes and folders, then stores the
 * result in the database field. The save handler reads that field, so it depends on a successful
 * open having come first. It passes the field's mailboxes and a user-chosen folder to a
 * SaveMailbox dialog. The about handler fills an about dialog with the assembly title and version.
 * GetVersionStrings maps a version number and a category text to an array of looked-up strings, or
 * else to a one-element fallback array.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ExchangeDatabase;

namespace EDBtoPSTConverter
{
	public partial class EDBtoPSTConverter : System.Windows.Forms.Form
	{
        /// <summary>
        /// The lists that GetVersionStrings hands back for version 2010's first two categories.
        /// </summary>
        private string[] exchange2010FirstList = new string[0];
        /// <summary>
        /// Both fields start as zero-length arrays. A 2010 call for either of their categories
        /// therefore returns an array with Length 0 until something assigns a field. By contrast,
        /// an unmatched category returns the one-element fallback, so the two cases can be told
        /// apart by Length.
        /// </summary>
        private string[] exchange2010SecondList = new string[0];

        /// <summary>
        /// The assembly's title, shown as the window's caption and in the About dialog.
        /// </summary>
        private readonly string productTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(
            typeof(EDBtoPSTConverter).Assembly, typeof(AssemblyTitleAttribute))).Title;

        /// <summary>
        /// The database opened last, whose mailboxes File -> Save Mailboxes saves.
        /// </summary>
        private MailboxDatabase database;

        /// <summary>
        /// No database is open after construction, so the database field stays null until
        /// OpenDatabase succeeds.
        /// </summary>
        public EDBtoPSTConverter()
        {
            // In the usual Windows Forms pattern, this call creates the controls the other members
            // use, such as databaseTreeView, treeImageList and saveMenuItem. It has to run before
            // anything touches them.
            InitializeComponent();
            // This is set after InitializeComponent, so the assembly title replaces any caption
            // that call assigns.
            Text = productTitle;
        }

        /// <summary>
        /// Asks for a file and, if one is chosen, passes its full path to OpenDatabase. Cancelling
        /// leaves the current tree, icons and database exactly as they were.
        /// </summary>
        private void openMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog when the handler ends, whether or not a file was
            // chosen.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter text is pairs of label|pattern. The first pair, *.edb, is the one
                // selected when the dialog opens. The second pair lets any file be picked, so
                // OpenDatabase can be handed a path that Open then rejects.
                dialog.Filter = "Exchange databases (*.edb)|*.edb|All files (*.*)|*.*";
                // Passing this form as owner makes the dialog modal to the main window. Only OK
                // continues, and FileName then holds the full path.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenDatabase(dialog.FileName);
            }
        }

        /// <summary>
        /// Shows the database as a tree: the file, its mailboxes and their folders. A file that
        /// can't be read leaves the tree as it was and says why.
        /// </summary>
        private void OpenDatabase(string path)
        {
            // The result is kept in a local rather than written straight to the field. A failed
            // open, or a failure while building the tree, then leaves the previously opened
            // database in place, because the field is assigned only at the very end.
            MailboxDatabase opened;
            // Only the Open call is inside the try. Any exception type it throws is caught, and
            // its message is shown. Failures later in the method, such as while enumerating
            // mailboxes, are not caught here.
            try
            {
                opened = MailboxDatabase.Open(path);
            }
            catch (Exception ex)
            {
                // The box uses the assembly title as its caption and the error icon. The
                // exception's own message is the only detail the user sees.
                MessageBox.Show(this, ex.Message, productTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here keeps the old tree, image list, database and Save state unchanged
                // after a failed open.
                return;
            }

            // Clearing first makes the three icons land at indexes 0, 1 and 2 on every open.
            // Without it, a second open would append after the old images, and the indexes used
            // below would point at the previous file's icons.
            treeImageList.Images.Clear();
            // Index 0 is the small icon that IconReader gives for the chosen file's path. The root
            // node uses it for both its normal and its selected image.
            treeImageList.Images.Add(IconReader.GetFileIcon(path, IconReader.IconSize.Small, false));
            // Index 1 is the closed folder. Mailbox and folder nodes show it while not selected.
            treeImageList.Images.Add(IconReader.GetFolderIcon(IconReader.IconSize.Small, IconReader.FolderType.Closed));
            // Index 2 is the open folder. It is shown for whichever mailbox or folder node is
            // selected, through the selectedImageIndex argument of Nodes.Add below.
            treeImageList.Images.Add(IconReader.GetFolderIcon(IconReader.IconSize.Small, IconReader.FolderType.Open));

            // BeginUpdate stops the tree from redrawing after each added node. It is paired with
            // the EndUpdate call after the loops.
            databaseTreeView.BeginUpdate();
            // Removes the previous database's nodes, so the tree holds a single root for the file
            // just opened.
            databaseTreeView.Nodes.Clear();
            // The arguments are key, text, imageIndex and selectedImageIndex. The key is the full
            // path and the text is only the file name. For example, a path ending in store.edb is
            // keyed by the whole path and labelled store.edb.
            TreeNode root = databaseTreeView.Nodes.Add(path, Path.GetFileName(path), 0, 0);
            // Mailboxes become children of the root in the order the Mailboxes collection yields
            // them.
            foreach (Mailbox mailbox in opened.Mailboxes)
            {
                // Each mailbox name serves as both key and text. TreeNodeCollection accepts
                // duplicate keys, so two mailboxes with the same name give two nodes, and a lookup
                // by that key finds the first.
                TreeNode mailboxNode = root.Nodes.Add(mailbox.Name, mailbox.Name, 1, 2);
                // Only the entries of mailbox.Folders are added, each directly under its mailbox.
                // The tree is therefore at most three levels deep: file, mailbox, folder. Folder
                // nodes get no children here.
                foreach (MailFolder folder in mailbox.Folders)
                    mailboxNode.Nodes.Add(folder.Name, folder.Name, 1, 2);
            }
            // Expands the root and every node below it, so all mailboxes and folders are visible
            // at once.
            root.ExpandAll();
            // Ends the update started above, and the tree redraws once with all nodes in place.
            databaseTreeView.EndUpdate();

            // The field is assigned last, after the tree has been rebuilt from the same object, so
            // the save handler works on the file the tree shows.
            database = opened;
            // Save becomes available once a database has been stored. Nothing here disables it
            // again, and a failed open returns before this line, so Save stays enabled for the
            // earlier database.
            saveMenuItem.Enabled = true;
        }

        /// <summary>
        /// Asks for a target folder and hands the open database's mailbox collection, together with
        /// the chosen path, to a SaveMailbox dialog. It reads the database field directly, so it
        /// relies on OpenDatabase having stored a database before this item is used.
        /// </summary>
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            // The folder dialog is disposed only after SaveMailbox has closed, because the inner
            // using block sits inside this one.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Any result other than OK, such as Cancel, ends the handler here. SelectedPath is
                // read only after OK, and no SaveMailbox is created otherwise.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // SaveMailbox receives the Mailboxes collection itself, not a filtered copy, along
                // with the folder path. It is shown modally, so this handler waits until it closes
                // and then disposes it.
                using (SaveMailbox saveMailbox = new SaveMailbox(database.Mailboxes, dialog.SelectedPath))
                    saveMailbox.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the exit menu item.
        /// </summary>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Closes this form, which runs its closing events as any other way of closing the
            // window would.
            Close();
        }

        /// <summary>
        /// Fills and shows the about dialog with the product title, the version the dialog reads
        /// for itself, contact details and licence information.
        /// </summary>
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, which happens after the modal ShowDialog
            // has returned.
            using (AboutDialogs.AboutDialog dialog = new AboutDialogs.AboutDialog())
            {
                // Product is filled by an object initializer. pd_title reuses productTitle, so the
                // about dialog and the window caption show the same title. pd_version comes from
                // the dialog's own GetAppVersion rather than from this class.
                dialog.SetProductInfo(new Product
                {
                    pd_title = productTitle,
                    pd_version = dialog.GetAppVersion(),
                    pd_support = "support@example.com",
                    pd_buyurl = "https://www.example.com/buy"
                });
                // A new Lisense object is built each time the dialog is shown and passed straight
                // to SetLicenseInfo.
                dialog.SetLicenseInfo(new Lisense());
                // Shown modally and owned by this form, so the main window is blocked until the
                // about dialog closes.
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// NoInlining keeps the JIT from merging this method into its callers, so it stays a
        /// separate frame. The method picks a branch by exchangeVersion, where 2003 and 2007 share
        /// one branch. It then compares category, ignoring case, against looked-up texts in a fixed
        /// order, and the first match returns its array. An unknown version, an unmatched category
        /// or any exception returns a one-element array holding an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetVersionStrings(int exchangeVersion, string category, string extra)
        {
            // The fallback is created before the try so that both the fall-through return and the
            // catch can hand it back. It is built fresh on each call, so a caller that changes it
            // affects no other call. Its Length is 1, not 0.
            string[] empty = new string[] { "" };
            // The try covers every lookup and every ToLower call. A null category throws
            // NullReferenceException at its first ToLower, and an exception from any GetString
            // lookup also lands in the catch below.
            try
            {
                // 2003 and 2007 run the same tests and lookups. For example,
                // GetVersionStrings(2003, c, x) and GetVersionStrings(2007, c, x) return arrays
                // with equal contents for any c.
                if (exchangeVersion == 2003 || exchangeVersion == 2007)
                {
                    // Each test lowers both category and the looked-up text under the current
                    // culture, so inputs differing only in letter case match the same test. The
                    // lookup and both ToLower calls are repeated in every test. A category that
                    // matches nothing in this branch therefore costs six lookups, one per test.
                    if (category.ToLower() == StringResources.StringLookup.GetString(217316).ToLower())
                    {
                        // The first category returns seven lookups in a new array, built again on
                        // every call.
                        return new string[] { StringResources.StringLookup.GetString(2900), StringResources.StringLookup.GetString(232830), StringResources.StringLookup.GetString(232844), StringResources.StringLookup.GetString(2886), StringResources.StringLookup.GetString(2872), StringResources.StringLookup.GetString(2914), StringResources.StringLookup.GetString(2764) };
                    }
                    // The second category is the text looked up for id 205756. In this branch it
                    // yields three entries, while in 2010 it maps to a field and in 2013 it has no
                    // test at all.
                    if (category.ToLower() == StringResources.StringLookup.GetString(205756).ToLower())
                    {
                        // Three lookups, returned as a new array.
                        return new string[] { StringResources.StringLookup.GetString(2928), StringResources.StringLookup.GetString(2942), StringResources.StringLookup.GetString(3288) };
                    }
                    // The third category, id 221350, gives a single lookup wrapped in a
                    // one-element array. The 2010 branch returns the same lookup for it, and 2013
                    // falls back.
                    if (category.ToLower() == StringResources.StringLookup.GetString(221350).ToLower())
                    {
                        // The single entry is the text for id 216630.
                        return new string[] { StringResources.StringLookup.GetString(216630) };
                    }
                    // The fourth category, id 1876, returns one of the long lists. Every entry is
                    // looked up one by one, in array order, each time this test matches.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1876).ToLower())
                    {
                        // Some ids occur more than once in this list, for example 217574, 217462
                        // and 217448. Each occurrence is looked up and stored as its own element.
                        return new string[] {
                            StringResources.StringLookup.GetString(217448), StringResources.StringLookup.GetString(217462), StringResources.StringLookup.GetString(217476), StringResources.StringLookup.GetString(217546), StringResources.StringLookup.GetString(217560), StringResources.StringLookup.GetString(217574), StringResources.StringLookup.GetString(217588), StringResources.StringLookup.GetString(232858), StringResources.StringLookup.GetString(217602), StringResources.StringLookup.GetString(217616),
                            StringResources.StringLookup.GetString(217630), StringResources.StringLookup.GetString(217644), StringResources.StringLookup.GetString(217574), StringResources.StringLookup.GetString(218052), StringResources.StringLookup.GetString(217658), StringResources.StringLookup.GetString(217672), StringResources.StringLookup.GetString(217686), StringResources.StringLookup.GetString(217700), StringResources.StringLookup.GetString(217714), StringResources.StringLookup.GetString(217728),
                            StringResources.StringLookup.GetString(217742), StringResources.StringLookup.GetString(217784), StringResources.StringLookup.GetString(217798), StringResources.StringLookup.GetString(217826), StringResources.StringLookup.GetString(217854), StringResources.StringLookup.GetString(217910), StringResources.StringLookup.GetString(217966), StringResources.StringLookup.GetString(218080), StringResources.StringLookup.GetString(218314), StringResources.StringLookup.GetString(218354),
                            StringResources.StringLookup.GetString(218244), StringResources.StringLookup.GetString(218816), StringResources.StringLookup.GetString(218230), StringResources.StringLookup.GetString(218830), StringResources.StringLookup.GetString(217868), StringResources.StringLookup.GetString(217896), StringResources.StringLookup.GetString(218010), StringResources.StringLookup.GetString(218038), StringResources.StringLookup.GetString(218066), StringResources.StringLookup.GetString(218094),
                            StringResources.StringLookup.GetString(218108), StringResources.StringLookup.GetString(217756), StringResources.StringLookup.GetString(217770), StringResources.StringLookup.GetString(218122), StringResources.StringLookup.GetString(218160), StringResources.StringLookup.GetString(218188), StringResources.StringLookup.GetString(217996), StringResources.StringLookup.GetString(217840), StringResources.StringLookup.GetString(217896), StringResources.StringLookup.GetString(217462),
                            StringResources.StringLookup.GetString(217448), StringResources.StringLookup.GetString(218202), StringResources.StringLookup.GetString(218258), StringResources.StringLookup.GetString(218272), StringResources.StringLookup.GetString(218300), StringResources.StringLookup.GetString(217504), StringResources.StringLookup.GetString(217518), StringResources.StringLookup.GetString(217532), StringResources.StringLookup.GetString(217924), StringResources.StringLookup.GetString(217882),
                            StringResources.StringLookup.GetString(217434), StringResources.StringLookup.GetString(218392), StringResources.StringLookup.GetString(218406), StringResources.StringLookup.GetString(218420), StringResources.StringLookup.GetString(218434), StringResources.StringLookup.GetString(218496), StringResources.StringLookup.GetString(218510), StringResources.StringLookup.GetString(218524), StringResources.StringLookup.GetString(218538), StringResources.StringLookup.GetString(218552),
                            StringResources.StringLookup.GetString(218566), StringResources.StringLookup.GetString(218580), StringResources.StringLookup.GetString(217938), StringResources.StringLookup.GetString(218216), StringResources.StringLookup.GetString(218286), StringResources.StringLookup.GetString(218594), StringResources.StringLookup.GetString(218608), StringResources.StringLookup.GetString(218024), StringResources.StringLookup.GetString(217952), StringResources.StringLookup.GetString(217812),
                            StringResources.StringLookup.GetString(218622), StringResources.StringLookup.GetString(218658), StringResources.StringLookup.GetString(217490), StringResources.StringLookup.GetString(218672), StringResources.StringLookup.GetString(218686), StringResources.StringLookup.GetString(218700), StringResources.StringLookup.GetString(218714), StringResources.StringLookup.GetString(218728), StringResources.StringLookup.GetString(218742), StringResources.StringLookup.GetString(218788),
                            StringResources.StringLookup.GetString(232872) };
                    }
                    // The fifth category, id 1856, returns the longest list in this branch. Like
                    // the others, it is rebuilt on every matching call rather than cached.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1856).ToLower())
                    {
                        // Repeated ids such as 232944 give repeated elements. The array keeps
                        // every one in the written order.
                        return new string[] {
                            StringResources.StringLookup.GetString(232886), StringResources.StringLookup.GetString(232902), StringResources.StringLookup.GetString(232916), StringResources.StringLookup.GetString(232930), StringResources.StringLookup.GetString(232944), StringResources.StringLookup.GetString(232958), StringResources.StringLookup.GetString(232972), StringResources.StringLookup.GetString(232986), StringResources.StringLookup.GetString(233000), StringResources.StringLookup.GetString(233014),
                            StringResources.StringLookup.GetString(233028), StringResources.StringLookup.GetString(232944), StringResources.StringLookup.GetString(233042), StringResources.StringLookup.GetString(233056), StringResources.StringLookup.GetString(233070), StringResources.StringLookup.GetString(233084), StringResources.StringLookup.GetString(233098), StringResources.StringLookup.GetString(233112), StringResources.StringLookup.GetString(233126), StringResources.StringLookup.GetString(233140),
                            StringResources.StringLookup.GetString(233154), StringResources.StringLookup.GetString(233168), StringResources.StringLookup.GetString(233182), StringResources.StringLookup.GetString(233196), StringResources.StringLookup.GetString(233210), StringResources.StringLookup.GetString(233224), StringResources.StringLookup.GetString(233238), StringResources.StringLookup.GetString(233252), StringResources.StringLookup.GetString(233266), StringResources.StringLookup.GetString(233280),
                            StringResources.StringLookup.GetString(233294), StringResources.StringLookup.GetString(233308), StringResources.StringLookup.GetString(233322), StringResources.StringLookup.GetString(233336), StringResources.StringLookup.GetString(233350), StringResources.StringLookup.GetString(233364), StringResources.StringLookup.GetString(233378), StringResources.StringLookup.GetString(233392), StringResources.StringLookup.GetString(233406), StringResources.StringLookup.GetString(233420),
                            StringResources.StringLookup.GetString(233434), StringResources.StringLookup.GetString(233448), StringResources.StringLookup.GetString(233462), StringResources.StringLookup.GetString(233476), StringResources.StringLookup.GetString(233490), StringResources.StringLookup.GetString(233504), StringResources.StringLookup.GetString(233518), StringResources.StringLookup.GetString(233532), StringResources.StringLookup.GetString(233546), StringResources.StringLookup.GetString(233560),
                            StringResources.StringLookup.GetString(233574), StringResources.StringLookup.GetString(233588), StringResources.StringLookup.GetString(233602), StringResources.StringLookup.GetString(233616), StringResources.StringLookup.GetString(233630), StringResources.StringLookup.GetString(233644), StringResources.StringLookup.GetString(233658), StringResources.StringLookup.GetString(233672), StringResources.StringLookup.GetString(233686), StringResources.StringLookup.GetString(233700),
                            StringResources.StringLookup.GetString(233714), StringResources.StringLookup.GetString(233728), StringResources.StringLookup.GetString(233742), StringResources.StringLookup.GetString(233756), StringResources.StringLookup.GetString(233770), StringResources.StringLookup.GetString(233784), StringResources.StringLookup.GetString(233798), StringResources.StringLookup.GetString(233812), StringResources.StringLookup.GetString(233826), StringResources.StringLookup.GetString(233840),
                            StringResources.StringLookup.GetString(233854), StringResources.StringLookup.GetString(233868), StringResources.StringLookup.GetString(233882), StringResources.StringLookup.GetString(233896), StringResources.StringLookup.GetString(233910), StringResources.StringLookup.GetString(233924), StringResources.StringLookup.GetString(233938), StringResources.StringLookup.GetString(233952), StringResources.StringLookup.GetString(233966), StringResources.StringLookup.GetString(233980),
                            StringResources.StringLookup.GetString(233994), StringResources.StringLookup.GetString(234010), StringResources.StringLookup.GetString(234026), StringResources.StringLookup.GetString(234042), StringResources.StringLookup.GetString(234058), StringResources.StringLookup.GetString(234072), StringResources.StringLookup.GetString(234086), StringResources.StringLookup.GetString(234100), StringResources.StringLookup.GetString(234114), StringResources.StringLookup.GetString(3278),
                            StringResources.StringLookup.GetString(3134), StringResources.StringLookup.GetString(3190), StringResources.StringLookup.GetString(234128), StringResources.StringLookup.GetString(234142), StringResources.StringLookup.GetString(234156), StringResources.StringLookup.GetString(3148), StringResources.StringLookup.GetString(234170), StringResources.StringLookup.GetString(234184), StringResources.StringLookup.GetString(234198), StringResources.StringLookup.GetString(234212),
                            StringResources.StringLookup.GetString(8850), StringResources.StringLookup.GetString(234226), StringResources.StringLookup.GetString(234240), StringResources.StringLookup.GetString(234254), StringResources.StringLookup.GetString(234268), StringResources.StringLookup.GetString(234282), StringResources.StringLookup.GetString(3162), StringResources.StringLookup.GetString(234296), StringResources.StringLookup.GetString(234310), StringResources.StringLookup.GetString(234324),
                            StringResources.StringLookup.GetString(234338), StringResources.StringLookup.GetString(234352), StringResources.StringLookup.GetString(234366), StringResources.StringLookup.GetString(234380), StringResources.StringLookup.GetString(218990), StringResources.StringLookup.GetString(219004), StringResources.StringLookup.GetString(219126), StringResources.StringLookup.GetString(220098), StringResources.StringLookup.GetString(219852), StringResources.StringLookup.GetString(219070),
                            StringResources.StringLookup.GetString(219046), StringResources.StringLookup.GetString(219462), StringResources.StringLookup.GetString(219140), StringResources.StringLookup.GetString(219238), StringResources.StringLookup.GetString(219018), StringResources.StringLookup.GetString(219032), StringResources.StringLookup.GetString(219944), StringResources.StringLookup.GetString(234394), StringResources.StringLookup.GetString(219252), StringResources.StringLookup.GetString(219654),
                            StringResources.StringLookup.GetString(219668), StringResources.StringLookup.GetString(220182), StringResources.StringLookup.GetString(220070), StringResources.StringLookup.GetString(219182), StringResources.StringLookup.GetString(220196), StringResources.StringLookup.GetString(219696), StringResources.StringLookup.GetString(220210), StringResources.StringLookup.GetString(219294), StringResources.StringLookup.GetString(219308), StringResources.StringLookup.GetString(219710),
                            StringResources.StringLookup.GetString(220056), StringResources.StringLookup.GetString(219866), StringResources.StringLookup.GetString(219880), StringResources.StringLookup.GetString(219350), StringResources.StringLookup.GetString(219336), StringResources.StringLookup.GetString(219322), StringResources.StringLookup.GetString(219724), StringResources.StringLookup.GetString(219738), StringResources.StringLookup.GetString(220084), StringResources.StringLookup.GetString(218466),
                            StringResources.StringLookup.GetString(220224), StringResources.StringLookup.GetString(220256), StringResources.StringLookup.GetString(219392), StringResources.StringLookup.GetString(219378), StringResources.StringLookup.GetString(219406), StringResources.StringLookup.GetString(219420), StringResources.StringLookup.GetString(219766), StringResources.StringLookup.GetString(219780), StringResources.StringLookup.GetString(219486), StringResources.StringLookup.GetString(219434),
                            StringResources.StringLookup.GetString(219448) };
                    }
                    // This is the sixth and last test for 2003 and 2007. A category matching none
                    // of the six leaves the branch and reaches the shared fallback at the end of
                    // the try.
                    if (category.ToLower() == StringResources.StringLookup.GetString(220270).ToLower())
                    {
                        // 52 lookups, returned as a new array on each call.
                        return new string[] {
                            StringResources.StringLookup.GetString(220284), StringResources.StringLookup.GetString(220320), StringResources.StringLookup.GetString(220334), StringResources.StringLookup.GetString(220348), StringResources.StringLookup.GetString(220362), StringResources.StringLookup.GetString(220376), StringResources.StringLookup.GetString(220390), StringResources.StringLookup.GetString(220404), StringResources.StringLookup.GetString(220418), StringResources.StringLookup.GetString(219210),
                            StringResources.StringLookup.GetString(219654), StringResources.StringLookup.GetString(220474), StringResources.StringLookup.GetString(220506), StringResources.StringLookup.GetString(219084), StringResources.StringLookup.GetString(220520), StringResources.StringLookup.GetString(220534), StringResources.StringLookup.GetString(219710), StringResources.StringLookup.GetString(220548), StringResources.StringLookup.GetString(220562), StringResources.StringLookup.GetString(220576),
                            StringResources.StringLookup.GetString(219280), StringResources.StringLookup.GetString(220590), StringResources.StringLookup.GetString(220632), StringResources.StringLookup.GetString(220660), StringResources.StringLookup.GetString(217476), StringResources.StringLookup.GetString(220674), StringResources.StringLookup.GetString(218466), StringResources.StringLookup.GetString(220702), StringResources.StringLookup.GetString(220736), StringResources.StringLookup.GetString(220780),
                            StringResources.StringLookup.GetString(220418), StringResources.StringLookup.GetString(220794), StringResources.StringLookup.GetString(219084), StringResources.StringLookup.GetString(220520), StringResources.StringLookup.GetString(219294), StringResources.StringLookup.GetString(220852), StringResources.StringLookup.GetString(218622), StringResources.StringLookup.GetString(218314), StringResources.StringLookup.GetString(220902), StringResources.StringLookup.GetString(220936),
                            StringResources.StringLookup.GetString(220950), StringResources.StringLookup.GetString(220964), StringResources.StringLookup.GetString(220978), StringResources.StringLookup.GetString(220992), StringResources.StringLookup.GetString(221006), StringResources.StringLookup.GetString(221020), StringResources.StringLookup.GetString(221032), StringResources.StringLookup.GetString(220432), StringResources.StringLookup.GetString(220604), StringResources.StringLookup.GetString(220446),
                            StringResources.StringLookup.GetString(220460), StringResources.StringLookup.GetString(220618) };
                    }
                }
                else if (exchangeVersion == 2010)
                {
                    // This uses the same id, 217316, as the first test of the other branches, but
                    // returns the field's current array instead of building one. With the field
                    // still at its initial zero-length value, the result has Length 0.
                    if (category.ToLower() == StringResources.StringLookup.GetString(217316).ToLower())
                    {
                        // For these two categories the 2010 branch returns the array held in the
                        // field, not a fresh copy. Every caller gets the same instance, so writing
                        // into the returned array changes what later calls for this version and
                        // category return. The 2003/2007 branch has no such sharing, because it
                        // builds a new array on each call.
                        // Returns whatever the field holds when this runs.
                        return exchange2010FirstList;
                    }
                    // Id 205756 maps to the second field. The field is read at call time, so
                    // assigning a new array to it changes what later calls get, while arrays
                    // handed out earlier keep their old contents.
                    if (category.ToLower() == StringResources.StringLookup.GetString(205756).ToLower())
                    {
                        return exchange2010SecondList;
                    }
                    // From this test on, the 2010 branch uses the same ids in the same order as
                    // the 2003/2007 branch. For these four categories both branches give arrays of
                    // equal contents, each one a new instance.
                    if (category.ToLower() == StringResources.StringLookup.GetString(221350).ToLower())
                    {
                        // A one-element array holding the lookup for id 216630, as in the
                        // 2003/2007 branch.
                        return new string[] { StringResources.StringLookup.GetString(216630) };
                    }
                    // The long list for id 1876, identical in ids and order to the 2003/2007
                    // version.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1876).ToLower())
                    {
                        return new string[] {
                            StringResources.StringLookup.GetString(217448), StringResources.StringLookup.GetString(217462), StringResources.StringLookup.GetString(217476), StringResources.StringLookup.GetString(217546), StringResources.StringLookup.GetString(217560), StringResources.StringLookup.GetString(217574), StringResources.StringLookup.GetString(217588), StringResources.StringLookup.GetString(232858), StringResources.StringLookup.GetString(217602), StringResources.StringLookup.GetString(217616),
                            StringResources.StringLookup.GetString(217630), StringResources.StringLookup.GetString(217644), StringResources.StringLookup.GetString(217574), StringResources.StringLookup.GetString(218052), StringResources.StringLookup.GetString(217658), StringResources.StringLookup.GetString(217672), StringResources.StringLookup.GetString(217686), StringResources.StringLookup.GetString(217700), StringResources.StringLookup.GetString(217714), StringResources.StringLookup.GetString(217728),
                            StringResources.StringLookup.GetString(217742), StringResources.StringLookup.GetString(217784), StringResources.StringLookup.GetString(217798), StringResources.StringLookup.GetString(217826), StringResources.StringLookup.GetString(217854), StringResources.StringLookup.GetString(217910), StringResources.StringLookup.GetString(217966), StringResources.StringLookup.GetString(218080), StringResources.StringLookup.GetString(218314), StringResources.StringLookup.GetString(218354),
                            StringResources.StringLookup.GetString(218244), StringResources.StringLookup.GetString(218816), StringResources.StringLookup.GetString(218230), StringResources.StringLookup.GetString(218830), StringResources.StringLookup.GetString(217868), StringResources.StringLookup.GetString(217896), StringResources.StringLookup.GetString(218010), StringResources.StringLookup.GetString(218038), StringResources.StringLookup.GetString(218066), StringResources.StringLookup.GetString(218094),
                            StringResources.StringLookup.GetString(218108), StringResources.StringLookup.GetString(217756), StringResources.StringLookup.GetString(217770), StringResources.StringLookup.GetString(218122), StringResources.StringLookup.GetString(218160), StringResources.StringLookup.GetString(218188), StringResources.StringLookup.GetString(217996), StringResources.StringLookup.GetString(217840), StringResources.StringLookup.GetString(217896), StringResources.StringLookup.GetString(217462),
                            StringResources.StringLookup.GetString(217448), StringResources.StringLookup.GetString(218202), StringResources.StringLookup.GetString(218258), StringResources.StringLookup.GetString(218272), StringResources.StringLookup.GetString(218300), StringResources.StringLookup.GetString(217504), StringResources.StringLookup.GetString(217518), StringResources.StringLookup.GetString(217532), StringResources.StringLookup.GetString(217924), StringResources.StringLookup.GetString(217882),
                            StringResources.StringLookup.GetString(217434), StringResources.StringLookup.GetString(218392), StringResources.StringLookup.GetString(218406), StringResources.StringLookup.GetString(218420), StringResources.StringLookup.GetString(218434), StringResources.StringLookup.GetString(218496), StringResources.StringLookup.GetString(218510), StringResources.StringLookup.GetString(218524), StringResources.StringLookup.GetString(218538), StringResources.StringLookup.GetString(218552),
                            StringResources.StringLookup.GetString(218566), StringResources.StringLookup.GetString(218580), StringResources.StringLookup.GetString(217938), StringResources.StringLookup.GetString(218216), StringResources.StringLookup.GetString(218286), StringResources.StringLookup.GetString(218594), StringResources.StringLookup.GetString(218608), StringResources.StringLookup.GetString(218024), StringResources.StringLookup.GetString(217952), StringResources.StringLookup.GetString(217812),
                            StringResources.StringLookup.GetString(218622), StringResources.StringLookup.GetString(218658), StringResources.StringLookup.GetString(217490), StringResources.StringLookup.GetString(218672), StringResources.StringLookup.GetString(218686), StringResources.StringLookup.GetString(218700), StringResources.StringLookup.GetString(218714), StringResources.StringLookup.GetString(218728), StringResources.StringLookup.GetString(218742), StringResources.StringLookup.GetString(218788),
                            StringResources.StringLookup.GetString(232872) };
                    }
                    // The list for id 1856, identical in ids and order to the 2003/2007 version.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1856).ToLower())
                    {
                        return new string[] {
                            StringResources.StringLookup.GetString(232886), StringResources.StringLookup.GetString(232902), StringResources.StringLookup.GetString(232916), StringResources.StringLookup.GetString(232930), StringResources.StringLookup.GetString(232944), StringResources.StringLookup.GetString(232958), StringResources.StringLookup.GetString(232972), StringResources.StringLookup.GetString(232986), StringResources.StringLookup.GetString(233000), StringResources.StringLookup.GetString(233014),
                            StringResources.StringLookup.GetString(233028), StringResources.StringLookup.GetString(232944), StringResources.StringLookup.GetString(233042), StringResources.StringLookup.GetString(233056), StringResources.StringLookup.GetString(233070), StringResources.StringLookup.GetString(233084), StringResources.StringLookup.GetString(233098), StringResources.StringLookup.GetString(233112), StringResources.StringLookup.GetString(233126), StringResources.StringLookup.GetString(233140),
                            StringResources.StringLookup.GetString(233154), StringResources.StringLookup.GetString(233168), StringResources.StringLookup.GetString(233182), StringResources.StringLookup.GetString(233196), StringResources.StringLookup.GetString(233210), StringResources.StringLookup.GetString(233224), StringResources.StringLookup.GetString(233238), StringResources.StringLookup.GetString(233252), StringResources.StringLookup.GetString(233266), StringResources.StringLookup.GetString(233280),
                            StringResources.StringLookup.GetString(233294), StringResources.StringLookup.GetString(233308), StringResources.StringLookup.GetString(233322), StringResources.StringLookup.GetString(233336), StringResources.StringLookup.GetString(233350), StringResources.StringLookup.GetString(233364), StringResources.StringLookup.GetString(233378), StringResources.StringLookup.GetString(233392), StringResources.StringLookup.GetString(233406), StringResources.StringLookup.GetString(233420),
                            StringResources.StringLookup.GetString(233434), StringResources.StringLookup.GetString(233448), StringResources.StringLookup.GetString(233462), StringResources.StringLookup.GetString(233476), StringResources.StringLookup.GetString(233490), StringResources.StringLookup.GetString(233504), StringResources.StringLookup.GetString(233518), StringResources.StringLookup.GetString(233532), StringResources.StringLookup.GetString(233546), StringResources.StringLookup.GetString(233560),
                            StringResources.StringLookup.GetString(233574), StringResources.StringLookup.GetString(233588), StringResources.StringLookup.GetString(233602), StringResources.StringLookup.GetString(233616), StringResources.StringLookup.GetString(233630), StringResources.StringLookup.GetString(233644), StringResources.StringLookup.GetString(233658), StringResources.StringLookup.GetString(233672), StringResources.StringLookup.GetString(233686), StringResources.StringLookup.GetString(233700),
                            StringResources.StringLookup.GetString(233714), StringResources.StringLookup.GetString(233728), StringResources.StringLookup.GetString(233742), StringResources.StringLookup.GetString(233756), StringResources.StringLookup.GetString(233770), StringResources.StringLookup.GetString(233784), StringResources.StringLookup.GetString(233798), StringResources.StringLookup.GetString(233812), StringResources.StringLookup.GetString(233826), StringResources.StringLookup.GetString(233840),
                            StringResources.StringLookup.GetString(233854), StringResources.StringLookup.GetString(233868), StringResources.StringLookup.GetString(233882), StringResources.StringLookup.GetString(233896), StringResources.StringLookup.GetString(233910), StringResources.StringLookup.GetString(233924), StringResources.StringLookup.GetString(233938), StringResources.StringLookup.GetString(233952), StringResources.StringLookup.GetString(233966), StringResources.StringLookup.GetString(233980),
                            StringResources.StringLookup.GetString(233994), StringResources.StringLookup.GetString(234010), StringResources.StringLookup.GetString(234026), StringResources.StringLookup.GetString(234042), StringResources.StringLookup.GetString(234058), StringResources.StringLookup.GetString(234072), StringResources.StringLookup.GetString(234086), StringResources.StringLookup.GetString(234100), StringResources.StringLookup.GetString(234114), StringResources.StringLookup.GetString(3278),
                            StringResources.StringLookup.GetString(3134), StringResources.StringLookup.GetString(3190), StringResources.StringLookup.GetString(234128), StringResources.StringLookup.GetString(234142), StringResources.StringLookup.GetString(234156), StringResources.StringLookup.GetString(3148), StringResources.StringLookup.GetString(234170), StringResources.StringLookup.GetString(234184), StringResources.StringLookup.GetString(234198), StringResources.StringLookup.GetString(234212),
                            StringResources.StringLookup.GetString(8850), StringResources.StringLookup.GetString(234226), StringResources.StringLookup.GetString(234240), StringResources.StringLookup.GetString(234254), StringResources.StringLookup.GetString(234268), StringResources.StringLookup.GetString(234282), StringResources.StringLookup.GetString(3162), StringResources.StringLookup.GetString(234296), StringResources.StringLookup.GetString(234310), StringResources.StringLookup.GetString(234324),
                            StringResources.StringLookup.GetString(234338), StringResources.StringLookup.GetString(234352), StringResources.StringLookup.GetString(234366), StringResources.StringLookup.GetString(234380), StringResources.StringLookup.GetString(218990), StringResources.StringLookup.GetString(219004), StringResources.StringLookup.GetString(219126), StringResources.StringLookup.GetString(220098), StringResources.StringLookup.GetString(219852), StringResources.StringLookup.GetString(219070),
                            StringResources.StringLookup.GetString(219046), StringResources.StringLookup.GetString(219462), StringResources.StringLookup.GetString(219140), StringResources.StringLookup.GetString(219238), StringResources.StringLookup.GetString(219018), StringResources.StringLookup.GetString(219032), StringResources.StringLookup.GetString(219944), StringResources.StringLookup.GetString(234394), StringResources.StringLookup.GetString(219252), StringResources.StringLookup.GetString(219654),
                            StringResources.StringLookup.GetString(219668), StringResources.StringLookup.GetString(220182), StringResources.StringLookup.GetString(220070), StringResources.StringLookup.GetString(219182), StringResources.StringLookup.GetString(220196), StringResources.StringLookup.GetString(219696), StringResources.StringLookup.GetString(220210), StringResources.StringLookup.GetString(219294), StringResources.StringLookup.GetString(219308), StringResources.StringLookup.GetString(219710),
                            StringResources.StringLookup.GetString(220056), StringResources.StringLookup.GetString(219866), StringResources.StringLookup.GetString(219880), StringResources.StringLookup.GetString(219350), StringResources.StringLookup.GetString(219336), StringResources.StringLookup.GetString(219322), StringResources.StringLookup.GetString(219724), StringResources.StringLookup.GetString(219738), StringResources.StringLookup.GetString(220084), StringResources.StringLookup.GetString(218466),
                            StringResources.StringLookup.GetString(220224), StringResources.StringLookup.GetString(220256), StringResources.StringLookup.GetString(219392), StringResources.StringLookup.GetString(219378), StringResources.StringLookup.GetString(219406), StringResources.StringLookup.GetString(219420), StringResources.StringLookup.GetString(219766), StringResources.StringLookup.GetString(219780), StringResources.StringLookup.GetString(219486), StringResources.StringLookup.GetString(219434),
                            StringResources.StringLookup.GetString(219448) };
                    }
                    // This is the last 2010 test. Categories that match none of the six fall
                    // through to the fallback.
                    if (category.ToLower() == StringResources.StringLookup.GetString(220270).ToLower())
                    {
                        return new string[] {
                            StringResources.StringLookup.GetString(220284), StringResources.StringLookup.GetString(220320), StringResources.StringLookup.GetString(220334), StringResources.StringLookup.GetString(220348), StringResources.StringLookup.GetString(220362), StringResources.StringLookup.GetString(220376), StringResources.StringLookup.GetString(220390), StringResources.StringLookup.GetString(220404), StringResources.StringLookup.GetString(220418), StringResources.StringLookup.GetString(219210),
                            StringResources.StringLookup.GetString(219654), StringResources.StringLookup.GetString(220474), StringResources.StringLookup.GetString(220506), StringResources.StringLookup.GetString(219084), StringResources.StringLookup.GetString(220520), StringResources.StringLookup.GetString(220534), StringResources.StringLookup.GetString(219710), StringResources.StringLookup.GetString(220548), StringResources.StringLookup.GetString(220562), StringResources.StringLookup.GetString(220576),
                            StringResources.StringLookup.GetString(219280), StringResources.StringLookup.GetString(220590), StringResources.StringLookup.GetString(220632), StringResources.StringLookup.GetString(220660), StringResources.StringLookup.GetString(217476), StringResources.StringLookup.GetString(220674), StringResources.StringLookup.GetString(218466), StringResources.StringLookup.GetString(220702), StringResources.StringLookup.GetString(220736), StringResources.StringLookup.GetString(220780),
                            StringResources.StringLookup.GetString(220418), StringResources.StringLookup.GetString(220794), StringResources.StringLookup.GetString(219084), StringResources.StringLookup.GetString(220520), StringResources.StringLookup.GetString(219294), StringResources.StringLookup.GetString(220852), StringResources.StringLookup.GetString(218622), StringResources.StringLookup.GetString(218314), StringResources.StringLookup.GetString(220902), StringResources.StringLookup.GetString(220936),
                            StringResources.StringLookup.GetString(220950), StringResources.StringLookup.GetString(220964), StringResources.StringLookup.GetString(220978), StringResources.StringLookup.GetString(220992), StringResources.StringLookup.GetString(221006), StringResources.StringLookup.GetString(221020), StringResources.StringLookup.GetString(221032), StringResources.StringLookup.GetString(220432), StringResources.StringLookup.GetString(220604), StringResources.StringLookup.GetString(220446),
                            StringResources.StringLookup.GetString(220460), StringResources.StringLookup.GetString(220618) };
                    }
                }
                else if (exchangeVersion == 2013)
                {
                    // 2013 tests only three categories: ids 217316, 1876 and 1856. A category
                    // matching 205756, 221350 or 220270 gets the one-element fallback here,
                    // although 2003, 2007 and 2010 return lists for those.
                    if (category.ToLower() == StringResources.StringLookup.GetString(217316).ToLower())
                    {
                        // Three entries, looked up from ids other than those in the 2003/2007
                        // array for the same category.
                        return new string[] { StringResources.StringLookup.GetString(221204), StringResources.StringLookup.GetString(2848), StringResources.StringLookup.GetString(221184) };
                    }
                    // For 2013 this category is tested before 1856, the same order as in the other
                    // branches.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1876).ToLower())
                    {
                        // Two entries. The first, id 1702, is also the only entry returned for the
                        // next category.
                        return new string[] { StringResources.StringLookup.GetString(1702), StringResources.StringLookup.GetString(1660) };
                    }
                    // This is the last 2013 test. Anything unmatched continues to the fallback
                    // return.
                    if (category.ToLower() == StringResources.StringLookup.GetString(1856).ToLower())
                    {
                        // A one-element array holding only the lookup for id 1702.
                        return new string[] { StringResources.StringLookup.GetString(1702) };
                    }
                }
                // Reached for any version other than 2003, 2007, 2010 and 2013, such as 2016 or 0,
                // and for a category that no test in the chosen branch matched. Both cases return
                // the fallback built at the top.
                return empty;
            }
            catch
            {
                // The bare catch takes every exception type. For example, GetVersionStrings(2010,
                // null, x) throws at the first ToLower and ends here, returning the same
                // one-element fallback as an unmatched category. Callers therefore cannot tell a
                // failure from a miss by the result alone.
                return empty;
            }
        }
    }

}
