/*
 * Turns a single phone number into TEL text for a QR code. It serves a host through the
 * IBarcodeInput members that clear, check and read the field. An empty number is refused.
 */
using System;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    /// <summary>
    /// Phone number page: the number becomes a TEL: link.
    /// </summary>
    public class BarcodeTextPanel : System.Windows.Forms.UserControl, IBarcodeInput {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_number;
		private DevExpress.XtraEditors.TextEdit edit_number;

		public BarcodeTextPanel() {
			InitializeComponent();
		}

		public void ClearInputs() {
			edit_number.Text = String.Empty;
		}

		public string GetText() {
			// For example, 5551234 gives "TEL:5551234"; the number is inserted as typed.
			return String.Format("TEL:{0}", edit_number.Text);
		}

		public bool IsInputValid() {
			// Only emptiness is checked; on failure a notice is shown and false is returned.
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
			((System.ComponentModel.ISupportInitialize)(this.edit_number.Properties)).BeginInit();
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
			this.edit_number.TabIndex = 10;
			// 
			// tel_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edit_number);
			this.Controls.Add(this.label_number);
			this.Name = "tel_control";
			this.Size = new System.Drawing.Size(192, 48);
			((System.ComponentModel.ISupportInitialize)(this.edit_number.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
