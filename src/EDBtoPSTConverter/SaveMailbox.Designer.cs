using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace EDBtoPSTConverter
{
    partial class SaveMailbox
    {
        private ObjectListView mailboxListView;
        private OLVColumn mailboxNameColumn;
        private OLVColumn savedCountColumn;
        private ProgressBar overallProgressBar;
        private Label percentLabel;
        private ProgressBar folderProgressBar;
        private Label folderPercentLabel;
        private Label statusLabel;

        private void InitializeComponent()
        {
            mailboxListView = new ObjectListView();
            mailboxNameColumn = new OLVColumn();
            savedCountColumn = new OLVColumn();
            overallProgressBar = new ProgressBar();
            percentLabel = new Label();
            folderProgressBar = new ProgressBar();
            folderPercentLabel = new Label();
            statusLabel = new Label();
            this.SuspendLayout();
            // 
            // mailboxListView
            // 
            mailboxListView.Columns.AddRange(new ColumnHeader[] { mailboxNameColumn, savedCountColumn });
            mailboxListView.FullRowSelect = true;
            mailboxListView.Location = new Point(12, 12);
            mailboxListView.Name = "mailboxListView";
            mailboxListView.Size = new Size(440, 180);
            mailboxListView.TabIndex = 0;
            mailboxListView.View = View.Details;
            // 
            // mailboxNameColumn
            // 
            mailboxNameColumn.AspectName = "mailbox_name";
            mailboxNameColumn.Text = "Mailbox";
            mailboxNameColumn.Width = 300;
            // 
            // savedCountColumn
            // 
            savedCountColumn.AspectName = "saved_message_count";
            savedCountColumn.Text = "Saved";
            savedCountColumn.Width = 120;
            // 
            // overallProgressBar
            // 
            overallProgressBar.Location = new Point(12, 204);
            overallProgressBar.Name = "overallProgressBar";
            overallProgressBar.Size = new Size(380, 20);
            overallProgressBar.TabIndex = 1;
            // 
            // percentLabel
            // 
            percentLabel.Location = new Point(400, 204);
            percentLabel.Name = "percentLabel";
            percentLabel.Size = new Size(52, 20);
            percentLabel.Text = "0%";
            // 
            // folderProgressBar
            // 
            folderProgressBar.Location = new Point(12, 234);
            folderProgressBar.Name = "folderProgressBar";
            folderProgressBar.Size = new Size(380, 20);
            folderProgressBar.TabIndex = 2;
            // 
            // folderPercentLabel
            // 
            folderPercentLabel.Location = new Point(400, 234);
            folderPercentLabel.Name = "folderPercentLabel";
            folderPercentLabel.Size = new Size(52, 20);
            folderPercentLabel.Text = "0%";
            // 
            // statusLabel
            // 
            statusLabel.AutoEllipsis = true;
            statusLabel.Location = new Point(12, 264);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(440, 20);
            // 
            // SaveMailbox
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(464, 296);
            this.Controls.Add(mailboxListView);
            this.Controls.Add(overallProgressBar);
            this.Controls.Add(percentLabel);
            this.Controls.Add(folderProgressBar);
            this.Controls.Add(folderPercentLabel);
            this.Controls.Add(statusLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "SaveMailbox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Mailboxes";
            this.ResumeLayout(false);
        }
    }
}
