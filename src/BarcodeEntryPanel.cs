/*
 * Turns a phone number and a message into SMSTO text for a QR code. A host uses the IBarcodeInput
 * members to clear the two fields, check them, and read the text and the format. Only the number
 * is required.
 */
using System;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    /// <summary>
    /// SMS page: a number and a message become an SMSTO: link; the number is required.
    /// </summary>
    public class BarcodeEntryPanel : System.Windows.Forms.UserControl, IBarcodeInput {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_number;
		private DevExpress.XtraEditors.TextEdit edit_number;
		private System.Windows.Forms.Label label_message;
		private DevExpress.XtraEditors.MemoEdit memo_message;

		public BarcodeEntryPanel() {
			InitializeComponent();
		}

		public void ClearInputs() {
			// The chained assignment empties both fields in one statement.
			edit_number.Text = memo_message.Text = String.Empty;
		}

		public string GetText() {
			// For example, number 5551234 and message Hi give "SMSTO:5551234:Hi"; an empty message
			// still leaves the trailing colon, as in "SMSTO:5551234:".
			return String.Format("SMSTO:{0}:{1}", edit_number.Text, memo_message.Text);
		}

		public bool IsInputValid() {
			// Only emptiness is checked, so spaces or letters pass; on failure the user sees a
			// notice before false is returned.
			if (string.IsNullOrEmpty(edit_number.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide the phone number");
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
			this.label_number = new System.Windows.Forms.Label();
			this.edit_number = new DevExpress.XtraEditors.TextEdit();
			this.label_message = new System.Windows.Forms.Label();
			this.memo_message = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.edit_number.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_message.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_number
			// 
			this.label_number.AutoSize = true;
			this.label_number.Location = new System.Drawing.Point(4, 4);
			this.label_number.Name = "label_number";
			this.label_number.TabIndex = 6;
			this.label_number.Text = "Phone Number:";
			// 
			// edit_number
			// 
			this.edit_number.Location = new System.Drawing.Point(4, 22);
			this.edit_number.Name = "edit_number";
			this.edit_number.Size = new System.Drawing.Size(175, 20);
			this.edit_number.TabIndex = 7;
			// 
			// label_message
			// 
			this.label_message.AutoSize = true;
			this.label_message.Location = new System.Drawing.Point(4, 48);
			this.label_message.Name = "label_message";
			this.label_message.TabIndex = 8;
			this.label_message.Text = "Message:";
			// 
			// memo_message
			// 
			this.memo_message.Location = new System.Drawing.Point(4, 66);
			this.memo_message.Name = "memo_message";
			this.memo_message.Size = new System.Drawing.Size(300, 60);
			this.memo_message.TabIndex = 9;
			// 
			// sms_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.memo_message);
			this.Controls.Add(this.label_message);
			this.Controls.Add(this.edit_number);
			this.Controls.Add(this.label_number);
			this.Name = "sms_control";
			this.Size = new System.Drawing.Size(310, 132);
			((System.ComponentModel.ISupportInitialize)(this.edit_number.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_message.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
