/*
 * Turns an e-mail address, subject and body into MATMSG text for a QR code. A host uses the
 * IBarcodeInput members to clear the three fields, check them, and read the text and the format.
 * Only the address is required.
 */
using System;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    /// <summary>
    /// E-mail page: address, subject and body become a MATMSG; the address is required.
    /// </summary>
    public class BarcodeFormPanel : System.Windows.Forms.UserControl, IBarcodeInput {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_address;
		private DevExpress.XtraEditors.TextEdit edit_address;
		private System.Windows.Forms.Label label_subject;
		private DevExpress.XtraEditors.TextEdit edit_subject;
		private System.Windows.Forms.Label label_body;
		private DevExpress.XtraEditors.MemoEdit memo_body;

		public BarcodeFormPanel() {
			InitializeComponent();
		}

		public void ClearInputs() {
			// The chained assignment empties all three fields at once.
			edit_address.Text = edit_subject.Text = memo_body.Text = String.Empty;
		}

		public string GetText() {
			return String.Format("MATMSG:TO:{0};SUB:{1};BODY:{2};;", edit_address.Text, edit_subject.Text, memo_body.Text);
		}

		public bool IsInputValid() {
			// Only the address must be non-empty, and its form is not checked; on failure a notice
			// is shown and false is returned.
			if (string.IsNullOrEmpty(edit_address.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide the e-mail address");
				return false;
			}
			return true;
		}

		public BarcodeFormat GetBarcodeFormat() {
			return BarcodeFormat.QR_CODE;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label_address = new System.Windows.Forms.Label();
			this.edit_address = new DevExpress.XtraEditors.TextEdit();
			this.label_subject = new System.Windows.Forms.Label();
			this.edit_subject = new DevExpress.XtraEditors.TextEdit();
			this.label_body = new System.Windows.Forms.Label();
			this.memo_body = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.edit_address.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_subject.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_body.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_address
			// 
			this.label_address.AutoSize = true;
			this.label_address.Location = new System.Drawing.Point(4, 4);
			this.label_address.Name = "label_address";
			this.label_address.TabIndex = 6;
			this.label_address.Text = "E-mail Address:";
			// 
			// edit_address
			// 
			this.edit_address.Location = new System.Drawing.Point(4, 22);
			this.edit_address.Name = "edit_address";
			this.edit_address.Size = new System.Drawing.Size(300, 20);
			this.edit_address.TabIndex = 7;
			// 
			// label_subject
			// 
			this.label_subject.AutoSize = true;
			this.label_subject.Location = new System.Drawing.Point(4, 48);
			this.label_subject.Name = "label_subject";
			this.label_subject.TabIndex = 8;
			this.label_subject.Text = "Subject:";
			// 
			// edit_subject
			// 
			this.edit_subject.Location = new System.Drawing.Point(4, 66);
			this.edit_subject.Name = "edit_subject";
			this.edit_subject.Size = new System.Drawing.Size(300, 20);
			this.edit_subject.TabIndex = 9;
			// 
			// label_body
			// 
			this.label_body.AutoSize = true;
			this.label_body.Location = new System.Drawing.Point(4, 92);
			this.label_body.Name = "label_body";
			this.label_body.TabIndex = 10;
			this.label_body.Text = "Message:";
			// 
			// memo_body
			// 
			this.memo_body.Location = new System.Drawing.Point(4, 110);
			this.memo_body.Name = "memo_body";
			this.memo_body.Size = new System.Drawing.Size(300, 60);
			this.memo_body.TabIndex = 11;
			// 
			// mail_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.memo_body);
			this.Controls.Add(this.label_body);
			this.Controls.Add(this.edit_subject);
			this.Controls.Add(this.label_subject);
			this.Controls.Add(this.edit_address);
			this.Controls.Add(this.label_address);
			this.Name = "mail_control";
			this.Size = new System.Drawing.Size(310, 176);
			((System.ComponentModel.ISupportInitialize)(this.edit_address.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_subject.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_body.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
