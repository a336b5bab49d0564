using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AboutDialogs
{
    internal class AboutDialog : Form
    {
        private IContainer components;
        private PictureBox logoPictureBox;
        private Label productCaptionLabel;
        private Label versionCaptionLabel;
        private Label copyrightCaptionLabel;
        private Label companyCaptionLabel;
        private TextBox descriptionTextBox;
        private Button okButton;
        private Label licenseCaptionLabel;
        private Label productNameLabel;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label companyLabel;
        private Label licensedToLabel;
        private Label supportCaptionLabel;
        private Label supportLabel;
        private Label buyUrlLabel;
        private Label buyCaptionLabel;

        /// <summary>
        /// Holds the name of the registered user.
        /// </summary>
        private string registeredUser;

        /// <summary>
        /// Instance of the product information
        /// </summary>
        private EDBtoPSTConverter.Product productInfo;

        /// <summary>
        /// Instance of the Lisense class.
        /// </summary>
        private EDBtoPSTConverter.Lisense licenseInfo;

        /// <summary>
        /// Only builds the controls; no data is read until Load, so the setters may be called any
        /// time before the form is shown.
        /// </summary>
        public AboutDialog()
        {
            InitializeComponent();
        }

        #region Properties

        public void SetRegisteredUser(string value)
        {
            registeredUser = value;
        }

        public string GetRegisteredUser()
        {
            return registeredUser;
        }

        public void SetProductInfo(EDBtoPSTConverter.Product value)
        {
            productInfo = value;
        }

        public EDBtoPSTConverter.Product GetProductInfo()
        {
            return productInfo;
        }

        public void SetLicenseInfo(EDBtoPSTConverter.Lisense value)
        {
            licenseInfo = value;
        }

        public EDBtoPSTConverter.Lisense GetLicenseInfo()
        {
            return licenseInfo;
        }

        /// <summary>
        /// Gets the version of the product.
        /// </summary>
        public string GetAppVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Gets the copyright of the product.
        /// </summary>
        public string GetAssemblyCopyright()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            // A missing attribute yields an empty string, so the label is left blank instead of
            // the indexing below throwing.
            if (attributes.Length == 0)
            {
                return "";
            }
            // Inherited attributes are not searched (false above); only the first match is used.
            return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }

        /// <summary>
        /// Gets the company of the product.
        /// </summary>
        public string GetAssemblyCompany()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyCompanyAttribute)attributes[0]).Company;
        }

        #endregion

        #region methods

        /// <summary>
        /// Load the data.
        /// </summary>
        private void AboutDialog_Load(object sender, EventArgs e)
        {
            // Every product-based line needs productInfo to be non-null, or a
            // NullReferenceException is thrown during Load.
            this.Text = String.Format("About {0}", GetProductInfo().pd_title);
            versionLabel.Text = String.Format("Version {0}", GetProductInfo().pd_version);
            productNameLabel.Text = GetProductInfo().pd_title;
            copyrightLabel.Text = GetAssemblyCopyright();
            companyLabel.Text = GetAssemblyCompany();
            // A null registered user is formatted as an empty string, giving the caption followed
            // by nothing.
            licensedToLabel.Text = String.Format("This product is licensed to: {0}", GetRegisteredUser());
            supportLabel.Text = GetProductInfo().pd_support;
            buyUrlLabel.Text = GetProductInfo().pd_buyurl;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog));
            productCaptionLabel = new Label();
            versionCaptionLabel = new Label();
            copyrightCaptionLabel = new Label();
            companyCaptionLabel = new Label();
            descriptionTextBox = new TextBox();
            okButton = new Button();
            logoPictureBox = new PictureBox();
            licenseCaptionLabel = new Label();
            productNameLabel = new Label();
            versionLabel = new Label();
            copyrightLabel = new Label();
            companyLabel = new Label();
            licensedToLabel = new Label();
            supportCaptionLabel = new Label();
            supportLabel = new Label();
            buyUrlLabel = new Label();
            buyCaptionLabel = new Label();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // productCaptionLabel
            // 
            productCaptionLabel.AutoSize = true;
            productCaptionLabel.Location = new Point(23, 9);
            productCaptionLabel.Margin = new Padding(6, 0, 3, 0);
            productCaptionLabel.MaximumSize = new Size(0, 17);
            productCaptionLabel.Name = StringResources.StringLookup.GetString(7900);
            productCaptionLabel.Size = new Size(84, 13);
            productCaptionLabel.TabIndex = 19;
            productCaptionLabel.Text = StringResources.StringLookup.GetString(7936);
            productCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionCaptionLabel
            // 
            versionCaptionLabel.AutoSize = true;
            versionCaptionLabel.Location = new Point(23, 32);
            versionCaptionLabel.Margin = new Padding(6, 0, 3, 0);
            versionCaptionLabel.MaximumSize = new Size(0, 17);
            versionCaptionLabel.Name = StringResources.StringLookup.GetString(7970);
            versionCaptionLabel.Size = new Size(51, 13);
            versionCaptionLabel.TabIndex = 0;
            versionCaptionLabel.Text = StringResources.StringLookup.GetString(7998);
            versionCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // copyrightCaptionLabel
            // 
            copyrightCaptionLabel.AutoSize = true;
            copyrightCaptionLabel.Location = new Point(26, 57);
            copyrightCaptionLabel.Margin = new Padding(6, 0, 3, 0);
            copyrightCaptionLabel.MaximumSize = new Size(0, 17);
            copyrightCaptionLabel.Name = StringResources.StringLookup.GetString(8022);
            copyrightCaptionLabel.Size = new Size(60, 13);
            copyrightCaptionLabel.TabIndex = 21;
            copyrightCaptionLabel.Text = StringResources.StringLookup.GetString(8054);
            copyrightCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // companyCaptionLabel
            // 
            companyCaptionLabel.AutoSize = true;
            companyCaptionLabel.Location = new Point(26, 80);
            companyCaptionLabel.Margin = new Padding(6, 0, 3, 0);
            companyCaptionLabel.MaximumSize = new Size(0, 17);
            companyCaptionLabel.Name = StringResources.StringLookup.GetString(8082);
            companyCaptionLabel.Size = new Size(91, 13);
            companyCaptionLabel.TabIndex = 22;
            companyCaptionLabel.Text = StringResources.StringLookup.GetString(8118);
            companyCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // descriptionTextBox
            // 
            descriptionTextBox.Font = new Font(StringResources.StringLookup.GetString(8152), 14.25f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            descriptionTextBox.Location = new Point(3, 223);
            descriptionTextBox.Margin = new Padding(6, 3, 3, 3);
            descriptionTextBox.Multiline = true;
            descriptionTextBox.Name = StringResources.StringLookup.GetString(8188);
            descriptionTextBox.ReadOnly = true;
            descriptionTextBox.ScrollBars = ScrollBars.Both;
            descriptionTextBox.Size = new Size(449, 84);
            descriptionTextBox.TabIndex = 23;
            descriptionTextBox.TabStop = false;
            descriptionTextBox.Text = resources.GetString(StringResources.StringLookup.GetString(8228));
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Location = new Point(378, 325);
            okButton.Name = StringResources.StringLookup.GetString(8278);
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 24;
            okButton.Text = StringResources.StringLookup.GetString(8298);
            // 
            // logoPictureBox
            // 
            logoPictureBox.Image = (Image)resources.GetObject(StringResources.StringLookup.GetString(8308));
            logoPictureBox.Location = new Point(385, 9);
            logoPictureBox.Name = StringResources.StringLookup.GetString(8352);
            logoPictureBox.Size = new Size(67, 67);
            logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            logoPictureBox.TabIndex = 12;
            logoPictureBox.TabStop = false;
            // 
            // licenseCaptionLabel
            // 
            licenseCaptionLabel.AutoSize = true;
            licenseCaptionLabel.Font = new Font(StringResources.StringLookup.GetString(1166), 12.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            licenseCaptionLabel.ForeColor = Color.FromArgb(0, 192, 0);
            licenseCaptionLabel.Location = new Point(4, 188);
            licenseCaptionLabel.Name = StringResources.StringLookup.GetString(38);
            licenseCaptionLabel.Size = new Size(158, 16);
            licenseCaptionLabel.TabIndex = 25;
            licenseCaptionLabel.Text = StringResources.StringLookup.GetString(8384);
            // 
            // productNameLabel
            // 
            productNameLabel.AutoSize = true;
            productNameLabel.Location = new Point(127, 11);
            productNameLabel.Name = StringResources.StringLookup.GetString(754);
            productNameLabel.Size = new Size(16, 13);
            productNameLabel.TabIndex = 27;
            productNameLabel.Text = StringResources.StringLookup.GetString(8432);
            productNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionLabel
            // 
            versionLabel.AutoSize = true;
            versionLabel.Location = new Point(127, 33);
            versionLabel.Name = StringResources.StringLookup.GetString(842);
            versionLabel.Size = new Size(22, 13);
            versionLabel.TabIndex = 28;
            versionLabel.Text = StringResources.StringLookup.GetString(8442);
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // copyrightLabel
            // 
            copyrightLabel.AutoSize = true;
            copyrightLabel.Location = new Point(130, 61);
            copyrightLabel.Name = StringResources.StringLookup.GetString(866);
            copyrightLabel.Size = new Size(19, 13);
            copyrightLabel.TabIndex = 29;
            copyrightLabel.Text = StringResources.StringLookup.GetString(8456);
            copyrightLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // companyLabel
            // 
            companyLabel.AutoSize = true;
            companyLabel.Location = new Point(130, 82);
            companyLabel.Name = StringResources.StringLookup.GetString(882);
            companyLabel.Size = new Size(19, 13);
            companyLabel.TabIndex = 30;
            companyLabel.Text = StringResources.StringLookup.GetString(8456);
            companyLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // licensedToLabel
            // 
            licensedToLabel.AutoSize = true;
            licensedToLabel.Font = new Font(StringResources.StringLookup.GetString(1166), 8.25f);
            licensedToLabel.ForeColor = Color.Blue;
            licensedToLabel.Location = new Point(164, 190);
            licensedToLabel.Name = StringResources.StringLookup.GetString(8468);
            licensedToLabel.Size = new Size(19, 13);
            licensedToLabel.TabIndex = 31;
            licensedToLabel.Text = StringResources.StringLookup.GetString(8456);
            // 
            // supportCaptionLabel
            // 
            supportCaptionLabel.AutoSize = true;
            supportCaptionLabel.Location = new Point(26, 105);
            supportCaptionLabel.Name = StringResources.StringLookup.GetString(8484);
            supportCaptionLabel.Size = new Size(56, 13);
            supportCaptionLabel.TabIndex = 32;
            supportCaptionLabel.Text = StringResources.StringLookup.GetString(8502);
            // 
            // supportLabel
            // 
            supportLabel.AutoSize = true;
            supportLabel.Location = new Point(130, 105);
            supportLabel.Name = StringResources.StringLookup.GetString(8528);
            supportLabel.Size = new Size(148, 13);
            supportLabel.TabIndex = 33;
            supportLabel.Text = StringResources.StringLookup.GetString(8546);
            supportLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buyUrlLabel
            // 
            buyUrlLabel.AutoSize = true;
            buyUrlLabel.Location = new Point(130, 132);
            buyUrlLabel.Name = StringResources.StringLookup.GetString(8604);
            buyUrlLabel.Size = new Size(165, 13);
            buyUrlLabel.TabIndex = 35;
            buyUrlLabel.Text = StringResources.StringLookup.GetString(8622);
            buyUrlLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buyCaptionLabel
            // 
            buyCaptionLabel.AutoSize = true;
            buyCaptionLabel.Location = new Point(26, 132);
            buyCaptionLabel.Name = StringResources.StringLookup.GetString(8688);
            buyCaptionLabel.Size = new Size(52, 13);
            buyCaptionLabel.TabIndex = 34;
            buyCaptionLabel.Text = StringResources.StringLookup.GetString(8706);
            // 
            // AboutDialog
            // 
            AcceptButton = okButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(465, 360);
            this.Controls.Add(buyUrlLabel);
            this.Controls.Add(buyCaptionLabel);
            this.Controls.Add(supportLabel);
            this.Controls.Add(supportCaptionLabel);
            this.Controls.Add(licensedToLabel);
            this.Controls.Add(companyLabel);
            this.Controls.Add(copyrightLabel);
            this.Controls.Add(versionLabel);
            this.Controls.Add(productNameLabel);
            this.Controls.Add(licenseCaptionLabel);
            this.Controls.Add(okButton);
            this.Controls.Add(descriptionTextBox);
            this.Controls.Add(companyCaptionLabel);
            this.Controls.Add(copyrightCaptionLabel);
            this.Controls.Add(versionCaptionLabel);
            this.Controls.Add(productCaptionLabel);
            this.Controls.Add(logoPictureBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject(StringResources.StringLookup.GetString(1312));
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = StringResources.StringLookup.GetString(8728);
            this.Padding = new Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.StringLookup.GetString(8728);
            Load += new EventHandler(AboutDialog_Load);
            ((ISupportInitialize)logoPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region events

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose, not from the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
