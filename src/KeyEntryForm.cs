/*
 * A fixed dialog that takes a product key, checks it through Environment.IsValidKey, saves the
 * activation when it passes and reports each outcome in a message box. The constructor fills the
 * version into the title label. Activate, Close and the website button are wired to their handlers
 * in InitializeComponent. The website button starts the browser registered for http URLs, found in
 * the registry, and passes it the address as its argument.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace App.Barcodes
{
    public class KeyEntryForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private Label    versionLabel;
        private Label    introLabel;
        private Label    instructionLabel;
        private Label    keyPromptLabel;
        private Label    keySourceLabel;

        private DevExpress.XtraEditors.TextEdit        keyTextEdit;
        private DevExpress.XtraEditors.SimpleButton           activateButton;
        private DevExpress.XtraEditors.SimpleButton           closeButton;
        private DevExpress.XtraEditors.SimpleButton           websiteButton;

        public KeyEntryForm()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which sets the "{0}" placeholder that the
            // version value replaces.
            versionLabel.Text = string.Format(versionLabel.Text, Environment.GetVersion());
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ActivateButton_Click(object sender, EventArgs e)
        {
            // Only a null or empty key is rejected here; a key of spaces still goes on to
            // validation.
            if (string.IsNullOrEmpty(keyTextEdit.Text))
            {
                UiExtensions.ShowNoticeMessage("The key can't be empty!");
                return;
            }
            try
            {
                // A TextResource04 thrown during validation or saving has its message shown in a
                // confirm box. Any other exception is reported as a failed call to the activation
                // server.
                if (Environment.IsValidKey(keyTextEdit.Text))
                {
                    // The activation is saved only after the key has passed validation.
                    Environment.SaveActivation();
                    UiExtensions.ShowConfirmMessage("Successfully activated!");

                    Close();

                    // The OK result lets a caller that showed this form with ShowDialog tell that
                    // activation succeeded.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    UiExtensions.ShowNoticeMessage("Invalid activation key!");
                }
            }
            catch (TextResource04 a)
            {
                UiExtensions.ShowConfirmMessage(a.Message);
            }
            catch (Exception)
            {
                UiExtensions.ShowNoticeMessage("Failed to call the activation Server API!");
            }
        }

        private void WebsiteButton_Click(object sender, EventArgs e)
        {
            OpenUrl("https://vendor.example/contact");
        }

        protected void OpenUrl(string url)
        {
            string browser = defaultBrowser();
            if (browser == null)
            {
                UiExtensions.ShowNoticeMessage("Missing browser install.");
                return;
            }
            using (Process process = new Process())
            {
                // The browser executable is started directly with the URL as its only argument,
                // rather than through the shell.
                process.StartInfo.FileName = browser;
                process.StartInfo.Arguments = url;
                process.Start();
            }
        }

        private static string defaultBrowser()
        {
            // The key is opened read-only. A null result means no usable http handler is
            // registered, which OpenUrl reports as a missing browser.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", false))
            {
                if (key != null)
                {
                    // Passing null as the name reads the key's default value, and the second null
                    // is what comes back when that value is missing.
                    string s = (string)key.GetValue(null, null);
                    // A typical value is "C:\dir\browser.exe" -- "%1". Splitting on quotes gives
                    // ["", path, ...], so element 1 is the executable path without its quotes. No
                    // value, or one with no quoted path, gives null too.
                    string[] parts = (s ?? string.Empty).Split(new char[] { '"' });
                    return parts.Length > 1 ? parts[1] : null;
                }
                else
                {
                    return null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        void InitializeComponent()
        {
            this.versionLabel = new System.Windows.Forms.Label();
            this.introLabel = new System.Windows.Forms.Label();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.keyPromptLabel = new System.Windows.Forms.Label();
            this.keySourceLabel = new System.Windows.Forms.Label();
            this.keyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.activateButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.websiteButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.keyTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLabel.Location = new System.Drawing.Point(21, 5);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(190, 39);
            this.versionLabel.TabIndex = 8;
            this.versionLabel.Text = "QR Code Version {0}";
            // 
            // introLabel
            // 
            this.introLabel.AutoSize = true;
            this.introLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introLabel.Location = new System.Drawing.Point(21, 45);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(197, 19);
            this.introLabel.TabIndex = 9;
            this.introLabel.Text = "Activate the application by\n";
            // 
            // instructionLabel
            // 
            this.instructionLabel.AutoSize = true;
            this.instructionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionLabel.Location = new System.Drawing.Point(21, 64);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(231, 19);
            this.instructionLabel.TabIndex = 10;
            this.instructionLabel.Text = "Enter the Product Key in the given text bo" +
        "x and click on Activate button.";
            // 
            // keyPromptLabel
            // 
            this.keyPromptLabel.AutoSize = true;
            this.keyPromptLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyPromptLabel.Location = new System.Drawing.Point(21, 119);
            this.keyPromptLabel.Name = "keyPromptLabel";
            this.keyPromptLabel.Size = new System.Drawing.Size(144, 19);
            this.keyPromptLabel.TabIndex = 11;
            this.keyPromptLabel.Text = "Enter Product Key: ";
            // 
            // keySourceLabel
            // 
            this.keySourceLabel.AutoSize = true;
            this.keySourceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keySourceLabel.Location = new System.Drawing.Point(21, 153);
            this.keySourceLabel.Name = "keySourceLabel";
            this.keySourceLabel.Size = new System.Drawing.Size(168, 19);
            this.keySourceLabel.TabIndex = 12;
            this.keySourceLabel.Text = "Get Product Key from :";
            // 
            // keyTextEdit
            // 
            this.keyTextEdit.EditValue = "";
            this.keyTextEdit.Location = new System.Drawing.Point(168, 118);
            this.keyTextEdit.Name = "keyTextEdit";
            this.keyTextEdit.Size = new System.Drawing.Size(488, 20);
            this.keyTextEdit.TabIndex = 13;
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(24, 216);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(64, 24);
            this.activateButton.TabIndex = 14;
            this.activateButton.Text = "Activate";
            this.activateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(96, 216);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(64, 24);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // websiteButton
            // 
            this.websiteButton.Location = new System.Drawing.Point(168, 149);
            this.websiteButton.Name = "websiteButton";
            this.websiteButton.Size = new System.Drawing.Size(93, 24);
            this.websiteButton.TabIndex = 18;
            this.websiteButton.Text = "https://vendor.example";
            this.websiteButton.Click += new System.EventHandler(this.WebsiteButton_Click);
            // 
            // KeyEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 251);
            this.Controls.Add(this.websiteButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.keyTextEdit);
            this.Controls.Add(this.keySourceLabel);
            this.Controls.Add(this.keyPromptLabel);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.versionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "KeyEntryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Premium Key";
            ((System.ComponentModel.ISupportInitialize)(this.keyTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
