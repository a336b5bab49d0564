using System.Drawing;
using System.Windows.Forms;

namespace EDBtoPSTConverter
{
    partial class EDBtoPSTConverter
    {
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private TreeView databaseTreeView;
        private ImageList treeImageList;

        private void InitializeComponent()
        {
            mainMenuStrip = new MenuStrip();
            fileMenuItem = new ToolStripMenuItem();
            openMenuItem = new ToolStripMenuItem();
            saveMenuItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            helpMenuItem = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            databaseTreeView = new TreeView();
            treeImageList = new ImageList();
            mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, helpMenuItem });
            mainMenuStrip.Location = new Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Size = new Size(624, 24);
            mainMenuStrip.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openMenuItem, saveMenuItem, new ToolStripSeparator(), exitMenuItem });
            fileMenuItem.Name = "fileMenuItem";
            fileMenuItem.Text = "&File";
            // 
            // openMenuItem
            // 
            openMenuItem.Name = "openMenuItem";
            openMenuItem.Text = "&Open...";
            openMenuItem.Click += new System.EventHandler(openMenuItem_Click);
            // 
            // saveMenuItem
            // 
            saveMenuItem.Enabled = false;
            saveMenuItem.Name = "saveMenuItem";
            saveMenuItem.Text = "&Save Mailboxes...";
            saveMenuItem.Click += new System.EventHandler(saveMenuItem_Click);
            // 
            // exitMenuItem
            // 
            exitMenuItem.Name = "exitMenuItem";
            exitMenuItem.Text = "E&xit";
            exitMenuItem.Click += new System.EventHandler(exitMenuItem_Click);
            // 
            // helpMenuItem
            // 
            helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutMenuItem });
            helpMenuItem.Name = "helpMenuItem";
            helpMenuItem.Text = "&Help";
            // 
            // aboutMenuItem
            // 
            aboutMenuItem.Name = "aboutMenuItem";
            aboutMenuItem.Text = "&About...";
            aboutMenuItem.Click += new System.EventHandler(aboutMenuItem_Click);
            // 
            // databaseTreeView
            // 
            databaseTreeView.Dock = DockStyle.Fill;
            databaseTreeView.ImageList = treeImageList;
            databaseTreeView.Name = "databaseTreeView";
            databaseTreeView.TabIndex = 1;
            // 
            // treeImageList
            // 
            treeImageList.ColorDepth = ColorDepth.Depth32Bit;
            treeImageList.ImageSize = new Size(16, 16);
            // 
            // EDBtoPSTConverter
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 441);
            this.Controls.Add(databaseTreeView);
            this.Controls.Add(mainMenuStrip);
            MainMenuStrip = mainMenuStrip;
            this.Name = "EDBtoPSTConverter";
            StartPosition = FormStartPosition.CenterScreen;
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
