/*
 * Runs the PIN sign-in dialog over an OAuthClient that the caller passes in. Loading the form
 * fetches a request token and shows the authorize address as a link, which opens in a browser. OK
 * then trades the typed PIN for an access token, and the tokens stay in that same client for
 * whoever holds it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace App.Barcodes
{
    /// <summary>
    /// Signs in to Twitter: gets a request token, shows the authorize address, takes the PIN the
    /// user types there and gets the access token into the client. OK only on success.
    /// </summary>
    public class TwitterLoginForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly OAuthClient oauth;
        private System.ComponentModel.IContainer components;
        private Label introLabel;
        private LinkLabel authorizeLink;
        private Label pinLabel;
        private DevExpress.XtraEditors.TextEdit pinTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;

        public TwitterLoginForm(OAuthClient oauth)
        {
            this.oauth = oauth;
            InitializeComponent();
        }

        private void TwitterLoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure closes the form before it is shown, so the dialog ends without OK.
                oauth.GetRequestToken(StartupConfig.RequestTokenUrl);
                authorizeLink.Text = oauth.GetAuthorizeUrl(StartupConfig.AuthorizeUrl);
            }
            catch (Exception)
            {
                UiExtensions.ShowNoticeMessage("Failed to reach Twitter. Please try again later.");
                Close();
            }
        }

        private void AuthorizeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the address to the shell, which normally opens the default browser; on
                // failure the user can still paste it from the clipboard.
                Process.Start(authorizeLink.Text);
            }
            catch (Exception)
            {
                Clipboard.SetText(authorizeLink.Text);
                UiExtensions.ShowNoticeMessage("No browser was found; the address was copied to the clipboard.");
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Checked first so that an empty PIN costs no request.
            if (string.IsNullOrEmpty(pinTextEdit.Text))
            {
                UiExtensions.ShowNoticeMessage("Please type the PIN that Twitter shows.");
                return;
            }
            try
            {
                // On failure the form stays open and the request token is kept, so the user can
                // retype the PIN; on success setting DialogResult closes the modal form.
                oauth.GetAccessToken(StartupConfig.AccessTokenUrl, pinTextEdit.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                UiExtensions.ShowNoticeMessage("Twitter did not accept the PIN.");
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton lets Enter in the PIN box run OkButton_Click, and TwitterLoginForm_Load is
        /// wired at the end.
        /// </summary>
        void InitializeComponent()
        {
            this.introLabel = new System.Windows.Forms.Label();
            this.authorizeLink = new System.Windows.Forms.LinkLabel();
            this.pinLabel = new System.Windows.Forms.Label();
            this.pinTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pinTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // introLabel
            // 
            this.introLabel.AutoSize = true;
            this.introLabel.Location = new System.Drawing.Point(12, 12);
            this.introLabel.Name = "introLabel";
            this.introLabel.TabIndex = 0;
            this.introLabel.Text = "Open this address, allow the application and type the PIN that Twitter shows:";
            // 
            // authorizeLink
            // 
            this.authorizeLink.Location = new System.Drawing.Point(12, 34);
            this.authorizeLink.Name = "authorizeLink";
            this.authorizeLink.Size = new System.Drawing.Size(460, 32);
            this.authorizeLink.TabIndex = 1;
            this.authorizeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AuthorizeLink_LinkClicked);
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(12, 75);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.TabIndex = 2;
            this.pinLabel.Text = "PIN:";
            // 
            // pinTextEdit
            // 
            this.pinTextEdit.Location = new System.Drawing.Point(60, 72);
            this.pinTextEdit.Name = "pinTextEdit";
            this.pinTextEdit.Size = new System.Drawing.Size(150, 20);
            this.pinTextEdit.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(324, 108);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 24);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(402, 108);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 24);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TwitterLoginForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 144);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.pinTextEdit);
            this.Controls.Add(this.pinLabel);
            this.Controls.Add(this.authorizeLink);
            this.Controls.Add(this.introLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TwitterLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sign in to Twitter";
            this.Load += new System.EventHandler(this.TwitterLoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pinTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
