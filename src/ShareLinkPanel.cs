/*
 * A user control that builds a link for a QR barcode from one text box and a choice among four
 * image buttons. Each button click calls SelectButton, which sets the prompt label, highlights
 * only that button and stores a share mode. GetText later reads that stored mode to turn the typed
 * text into a full URL, optionally shortened through UrlShortenerClient. IsInputValid, GetText and
 * GetBarcodeFormat answer the IBarcodeInput contract, and ClearInputs puts the panel back into
 * website mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    public class ShareLinkPanel : UserControl, IBarcodeInput
    {
        private IContainer components;

        private Label label1;

        private TextEdit linkTextEdit;

        private CheckEdit shortenUrlCheckEdit;
        private ImageButton webSite;
        private ImageButton facebook;
        private ImageButton twitter;
        private ImageButton youtube;

        private ShareMode selectedMode;

        /// <summary>
        /// Holds the four buttons so SelectButton can clear the highlight on all of them before
        /// marking one.
        /// </summary>
        private readonly List<ImageButton> buttons=new List<ImageButton>();


        public ShareLinkPanel()
        {
            InitializeComponent();
            this.buttons.Add(this.webSite);
            this.buttons.Add(this.facebook);
            this.buttons.Add(this.twitter);
            this.buttons.Add(this.youtube);
            this.webSite.OnButtonClick += delegate(object obj, EventArgs args)
            {
                SelectButton("Add your website url", this.webSite, ShareMode.Link);
            };

            this.facebook.OnButtonClick += delegate(object obj, EventArgs args)
            {
                SelectButton("Add your face book profile url", this.facebook, ShareMode.Message);
            };


            this.twitter.OnButtonClick += delegate(object obj, EventArgs args)
            {
                SelectButton("Add your twitter profile url", this.twitter, ShareMode.Tweet);
            };

            this.youtube.OnButtonClick += delegate(object obj, EventArgs args)
            {
                SelectButton("Add your youtube channel url", this.youtube, ShareMode.Post);
            };

            // Runs after the buttons are listed, so the label, the highlight and selectedMode
            // start out matching each other.
            this.SelectButton("Add your website url", this.webSite, ShareMode.Link);

        }


        private void SelectButton(string caption, ImageButton button, ShareMode mode)
        {
            this.label1.Text = caption;
            // Clearing every button first leaves exactly one highlighted, whichever one was
            // highlighted before.
            this.buttons.ForEach(item => item.IsHovered = false);
            button.IsHovered = true;
            this.selectedMode = mode;
        }


        public void ClearInputs()
        {
            this.linkTextEdit.Text = string.Empty;
            // Resetting turns shortening back on, so a cleared panel shortens by default.
            this.shortenUrlCheckEdit.Checked = true;
            this.SelectButton("Add your website url", this.webSite, ShareMode.Link);
        }


        public string GetText()
        {
            string link = "";
            switch (this.selectedMode)
            {
                case ShareMode.Link:
                    link = !this.linkTextEdit.Text.ToLower().StartsWith("http://") ? string.Format("http://{0}", this.linkTextEdit.Text) : this.linkTextEdit.Text;
                    break;
                case ShareMode.Message:
                    link = string.Format("http://www.facebook.com/profile.php?id={0}", this.linkTextEdit.Text);
                    break;
                case ShareMode.Post:
                    link = string.Format("http://www.youtube.com/user/{0}", this.linkTextEdit.Text);
                    break;
                case ShareMode.Tweet:
                    link = string.Format("http://twitter.com/#!/{0}", this.linkTextEdit.Text);
                    break;
            }
            if (this.shortenUrlCheckEdit.Checked)
            {
                try
                {
                    // If shortening throws, a notice is shown and the unshortened link built above
                    // is returned instead.
                    link = UrlShortenerClient.Shorten(link).ShortUrl;
                }
                catch (Exception)
                {
                    UiExtensions.ShowNoticeMessage("Error Occured");
                }
            }
            return link;
        }


        public bool IsInputValid()
        {
            // Only null or empty text is rejected; the text is not checked for URL form.
            if (string.IsNullOrEmpty(this.linkTextEdit.Text))
            {
                UiExtensions.ShowNoticeMessage("Input box cannot be left empty.");
                return false;
            }
            return true;
        }


        public BarcodeFormat GetBarcodeFormat()
        {
            // Every link from this panel is encoded as a QR code, whatever the mode.
            return BarcodeFormat.QR_CODE;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.linkTextEdit = new TextEdit();
            this.shortenUrlCheckEdit = new CheckEdit();
            this.youtube = new ImageButton();
            this.twitter = new ImageButton();
            this.facebook = new ImageButton();
            this.webSite = new ImageButton();
            ((ISupportInitialize) this.linkTextEdit.Properties).BeginInit();
            ((ISupportInitialize) this.shortenUrlCheckEdit.Properties).BeginInit();

            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Add your website url";

            this.linkTextEdit.Location = new Point(21, 27);
            this.linkTextEdit.Name = "BannerText";
            this.linkTextEdit.Size = new Size(332, 20);
            this.linkTextEdit.TabIndex = 7;

            this.shortenUrlCheckEdit.Location = new Point(21, 56);
            this.shortenUrlCheckEdit.Name = "shortenUrlCheckEdit";
            this.shortenUrlCheckEdit.Properties.Caption = "&Shorten This URL for me on TinyURL.com";
            this.shortenUrlCheckEdit.Size = new Size(332, 19);
            this.shortenUrlCheckEdit.TabIndex = 32;

            this.youtube.BackColor = Color.White;
            this.youtube.DisplayedImage = null;
            this.youtube.HoverImage = ImageResources.YouTube12;

            this.youtube.IsHovered = false;

            this.youtube.Location = new Point(140, 191);
            this.youtube.Name = "youtube";
            this.youtube.NormalImage = ImageResources.YouTube1;
            this.youtube.OnButtonClick = null;
            this.youtube.Size = new Size(75, 50);
            this.youtube.TabIndex = 37;
            this.youtube.ToolTip = "youtube";

            this.twitter.BackColor = Color.White;
            this.twitter.DisplayedImage = null;
            this.twitter.HoverImage = ImageResources.twitter12;

            this.twitter.IsHovered = false;

            this.twitter.Location = new Point(26, 191);
            this.twitter.Name = "twitter";
            this.twitter.NormalImage = ImageResources.twitter1;
            this.twitter.OnButtonClick = null;
            this.twitter.Size = new Size(60, 51);
            this.twitter.TabIndex = 36;
            this.twitter.ToolTip = "twitter";

            this.facebook.BackColor = Color.White;
            this.facebook.DisplayedImage = null;
            this.facebook.HoverImage = ImageResources.Facebook2;

            this.facebook.IsHovered = false;

            this.facebook.Location = new Point(313, 83);
            this.facebook.Name = "facebook";
            this.facebook.NormalImage = ImageResources.Facebook;
            this.facebook.OnButtonClick = null;
            this.facebook.Size = new Size(40, 48);
            this.facebook.TabIndex = 35;
            this.facebook.ToolTip = "Facebook";

            this.webSite.BackColor = Color.White;
            this.webSite.DisplayedImage = null;
            this.webSite.HoverImage = ImageResources.Web2;

            this.webSite.IsHovered = true;

            this.webSite.Location = new Point(235, 83);
            this.webSite.Name = "webSite";
            this.webSite.NormalImage = ImageResources.Web;
            this.webSite.OnButtonClick = null;
            this.webSite.Size = new Size(71, 48);
            this.webSite.TabIndex = 33;
            this.webSite.ToolTip = "Web";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.youtube);
            this.Controls.Add(this.twitter);
            this.Controls.Add(this.facebook);
            this.Controls.Add(this.webSite);
            this.Controls.Add(this.shortenUrlCheckEdit);
            this.Controls.Add(this.linkTextEdit);
            this.Controls.Add(this.label1);


            this.Name = "WebUrl";
            this.Size = new Size(374, 419);
            ((ISupportInitialize) this.linkTextEdit.Properties).EndInit();
            ((ISupportInitialize) this.shortenUrlCheckEdit.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Set by the button clicks and read only by the switch in GetText.
        /// </summary>
        private enum ShareMode
        {
            Link,

            Message,

            Tweet,

            Post
        }

    }
}
