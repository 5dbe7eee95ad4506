/*
 * Wraps a single multi-line editor whose text is used unchanged as the QR code payload, with
 * clear, validate and read operations around it. Validation rejects only an empty editor and shows
 * a notice when it does. GetText does no checking of its own, so callers that need non-empty
 * content must validate first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Barcodes {
    public class MemoEntryControl : System.Windows.Forms.UserControl, IBarcodeInput {
		/// <summary> 
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_memo;
		private DevExpress.XtraEditors.MemoEdit memo_edit;

		public MemoEntryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void ClearInputs() {
			memo_edit.Text = String.Empty;
		}

		public string GetText() {
			return memo_edit.Text;
		}

		public bool IsInputValid() {
			// IsNullOrEmpty lets whitespace-only text through, so a memo holding only spaces or
			// line breaks passes.
			if (string.IsNullOrEmpty(memo_edit.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide some text for the QR Code");
				return false;
			} else {
				return true;
			}
		}

		public MessagingToolkit.Barcode.BarcodeFormat GetBarcodeFormat() {
			return MessagingToolkit.Barcode.BarcodeFormat.QR_CODE;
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
				if( components != null )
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
			this.label_memo = new System.Windows.Forms.Label();
			this.memo_edit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.memo_edit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_memo
			// 
			this.label_memo.AutoSize = true;
			this.label_memo.Location = new System.Drawing.Point(4, 4);
			this.label_memo.Name = "label_memo";
			this.label_memo.Size = new System.Drawing.Size(33, 13);
			this.label_memo.TabIndex = 6;
			this.label_memo.Text = "Text:";
			// 
			// memo_edit
			// 
			this.memo_edit.Location = new System.Drawing.Point(4, 22);
			this.memo_edit.Name = "memo_edit";
			this.memo_edit.Size = new System.Drawing.Size(179, 60);
			this.memo_edit.TabIndex = 10;
			// 
			// text_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.memo_edit);
			this.Controls.Add(this.label_memo);
			this.Name = "text_control";
			this.Size = new System.Drawing.Size(192, 88);
			((System.ComponentModel.ISupportInitialize)(this.memo_edit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
