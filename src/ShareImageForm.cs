/*
 * Dialog that posts an image with typed text through TwitterPoster. The caller sets ImageToShare
 * before the form is used. Pressing Share checks the text and a feature gate, encodes the image as
 * PNG bytes and publishes it, then reports success or the exception message. EnsureAuthorized is
 * public and separately checks a gate and the poster's authorization. A link clears the stored
 * token, secret and completed flag in AppSettings, and Escape or Cancel closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyQRMakerV2.UI;
using System.IO;
using System.Drawing.Imaging;
namespace App.Barcodes
{
	public class ShareImageForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton _buttonShare;
		private System.Windows.Forms.LinkLabel linkChange;
		private DevExpress.XtraEditors.SimpleButton _buttonCancel;
		private Image _imageToShare;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.MemoEdit textTweet;
		
		public ShareImageForm()
		{
			
			InitializeComponent();

		}
		public Image ImageToShare
		{
			get { return _imageToShare; }
			set { _imageToShare = value; }
		}
		/// <summary>
		/// Returns false with a notice when the feature is disabled, without creating a poster;
		/// otherwise the result comes from TwitterPoster.EnsureAuthorized.
		/// </summary>
		public bool EnsureAuthorized()
		{
			bool enabled = FeatureGate.Features.IsEnabled(StringResources.ReadString(20049));
			if (!enabled)
			{
				UiExtensions.ShowNoticeMessage(StringResources.ReadString(20072));
				return false;
			}
			else
			{
				//se hace un cliente
				var clientTwitter = new TwitterPoster();
				return clientTwitter.EnsureAuthorized(); 
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonShare_Click(object sender, EventArgs e)
		{
			
			if (! ValidateTweet())
				return;
			
			bool ok = FeatureGate.Features.IsEnabled(StringResources.ReadString(20185));
			if (!ok)
			{
				UiExtensions.ShowNoticeMessage(StringResources.ReadString(20072));
				return;
			}
			// Any exception from encoding or publishing, including one from a null ImageToShare,
			// is caught below, so the cursor is reset and the form stays open either way.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				//se hace un cliente
				var clientTwitter = new TwitterPoster(ToPngBytes(ImageToShare), this.textTweet.Text);
				
				clientTwitter.Publish();
				
				UiExtensions.ShowConfirmMessage(StringResources.ReadString(20208));
			} catch (Exception ex) {
				UiExtensions.ShowNoticeMessage(ex.Message);
			}
			
			this.Cursor = Cursors.Default;
		}
		
		private bool ValidateTweet()
		{
			// Only null or empty text is rejected; text made only of spaces passes.
			if (string.IsNullOrEmpty(this.textTweet.Text))
			{
				UiExtensions.ShowNoticeMessage(StringResources.ReadString(20283));
				return false;
			}
			return true;
		}
		public byte[] ToPngBytes(Image imageToConvert)
		{
			var ms = new MemoryStream();
			// ToArray copies the whole buffer regardless of the stream position, so no rewind is
			// needed after saving.
			imageToConvert.Save(ms, ImageFormat.Png);
			return ms.ToArray();
		}  
		
		// Summary:
		//     Processes a command key.
		//
		// Parameters:
		//   msg:
		//     A System.Windows.Forms.Message, passed by reference, that represents the
		//     window message to process.
		//
		//   keyData:
		//     One of the System.Windows.Forms.Keys values that represents the key to process.
		//
		// Returns:
		//     true if the character was processed by the control; otherwise, false.
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true marks Escape as handled so it goes no further.
			if (keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		void ChangeConfigLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			
			// Clearing the token, secret and completed flag and then saving makes the reset
			// persist after this form closes.
			EasyQRMakerV2.UI.AppSettings.Default.Token  = null;
			EasyQRMakerV2.UI.AppSettings.Default.Secret  = null;
			EasyQRMakerV2.UI.AppSettings.Default.Completed  = false;
			EasyQRMakerV2.UI.AppSettings.Default.Save();
			UiExtensions.ShowConfirmMessage(StringResources.ReadString(20328));
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Forms Designer generated code
		
		private void InitializeComponent() {
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this._buttonShare = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.textTweet = new DevExpress.XtraEditors.MemoEdit();
			this.linkChange = new System.Windows.Forms.LinkLabel();
			this._buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textTweet.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ImageResources.logo_twitter_withbird_1000_allblue;
			this.pictureBox1.Location = new System.Drawing.Point(89, 13);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 44);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// _buttonShare
			// 
			this._buttonShare.Location = new System.Drawing.Point(345, 28);
			this._buttonShare.Name = "_buttonShare";
			this._buttonShare.Size = new System.Drawing.Size(72, 27);
			this._buttonShare.TabIndex = 4;
			this._buttonShare.Text = "&Post Tweet";
			this._buttonShare.Click += new System.EventHandler(this.buttonShare_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(223, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(161, 39);
			this.label1.TabIndex = 2;
			this.label1.Text = StringResources.ReadString(20408);
			// 
			// textTweet
			// 
			this.textTweet.Location = new System.Drawing.Point(12, 82);
			this.textTweet.Name = "textTweet";
			this.textTweet.Size = new System.Drawing.Size(422, 115);
			this.textTweet.TabIndex = 0;
			// 
			// linkChange
			// 
			this.linkChange.AutoSize = true;
			this.linkChange.Location = new System.Drawing.Point(12, 203);
			this.linkChange.Name = "linkChange";
			this.linkChange.Size = new System.Drawing.Size(188, 13);
			this.linkChange.TabIndex = 8;
			this.linkChange.TabStop = true;
			this.linkChange.Text = StringResources.ReadString(20466);
			this.linkChange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ChangeConfigLabelLinkClicked);
			// 
			// _buttonCancel
			// 
			this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._buttonCancel.Location = new System.Drawing.Point(351, 208);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(69, 23);
			this._buttonCancel.TabIndex = 1;
			this._buttonCancel.Text = StringResources.ReadString(323);
			this._buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ShareImageForm
			// 
			this.AcceptButton = this._buttonShare;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._buttonCancel;
			this.ClientSize = new System.Drawing.Size(446, 240);
			this.Controls.Add(this.linkChange);
			this.Controls.Add(this.textTweet);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._buttonShare);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormShareToTwitter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "QR Maker";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textTweet.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		
	}
}
