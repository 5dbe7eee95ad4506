/*
 * Collects a website address in a single-line editor and a note in a multi-line editor, and
 * combines them into one text payload for a QR code. Callers clear, validate and read the fields
 * through the public methods. Validation checks the address before the note and stops at the first
 * empty field, so each call shows at most one notice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    public class DualEntryControl : System.Windows.Forms.UserControl, IBarcodeInput {
		/// <summary> 
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_link;
		private DevExpress.XtraEditors.MemoEdit memo_edit;
		private DevExpress.XtraEditors.TextEdit edit_link;
		private System.Windows.Forms.Label label_memo;
		
		public DualEntryControl() {
			InitializeComponent();
		}

		public void ClearInputs() {
			edit_link.Text = memo_edit.Text = String.Empty;
		}

		public string GetText() {
			// Both values are inserted verbatim, with no escaping: for address "a" and note "b"
			// the result is "MECARDBeginNAME:a NOTE:b ENDEND". Empty fields still format, giving
			// "MECARDBeginNAME: NOTE: ENDEND".
			return String.Format("MECARDBeginNAME:{0} NOTE:{1} ENDEND", edit_link.Text, memo_edit.Text);
		}
		
		public bool IsInputValid() {
			if (string.IsNullOrEmpty(edit_link.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide the address of the website");
				return false;
			} else if (string.IsNullOrEmpty(memo_edit.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide some information about this meeting");
				return false;
			} else {
				return true;
			}
		}
		public MessagingToolkit.Barcode.BarcodeFormat GetBarcodeFormat() {
			return BarcodeFormat.QR_CODE;
		}

		/// <summary> 
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// skips its disposal.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		///     Required method for Designer support - do not modify 
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_link = new System.Windows.Forms.Label();
			this.memo_edit = new DevExpress.XtraEditors.MemoEdit();
			this.edit_link = new DevExpress.XtraEditors.TextEdit();
			this.label_memo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.memo_edit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_link.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_link
			// 
			this.label_link.AutoSize = true;
			this.label_link.Location = new System.Drawing.Point(3, 4);
			this.label_link.Name = "label_notes";
			this.label_link.Size = new System.Drawing.Size(35, 13);
			this.label_link.TabIndex = 7;
			this.label_link.Text = "Website Address:";
			// 
			// memo_edit
			// 
			this.memo_edit.Location = new System.Drawing.Point(4, 63);
			this.memo_edit.Name = "memo_edit";
			this.memo_edit.Size = new System.Drawing.Size(175, 60);
			this.memo_edit.TabIndex = 9;
			// 
			// edit_link
			// 
			this.edit_link.Location = new System.Drawing.Point(4, 22);
			this.edit_link.Name = "edit_link";
			this.edit_link.Size = new System.Drawing.Size(175, 20);
			this.edit_link.TabIndex = 10;
			// 
			// label_memo
			// 
			this.label_memo.AutoSize = true;
			this.label_memo.Location = new System.Drawing.Point(3, 45);
			this.label_memo.Name = "label_memo";
			this.label_memo.Size = new System.Drawing.Size(38, 13);
			this.label_memo.TabIndex = 6;
			this.label_memo.Text = "Text:";
			// 
			// mecard_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label_memo);
			this.Controls.Add(this.edit_link);
			this.Controls.Add(this.memo_edit);
			this.Controls.Add(this.label_link);
			this.Name = "mecard_control";
			this.Size = new System.Drawing.Size(192, 129);
			((System.ComponentModel.ISupportInitialize)(this.memo_edit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_link.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
