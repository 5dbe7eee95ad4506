/*
 * Collects one website address in a single-line editor and wraps it in a fixed text template to
 * form a QR code payload. The public methods clear the editor, check that it is not empty, return
 * the wrapped text and report the QR code format.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    public class SingleEntryControl : System.Windows.Forms.UserControl, IBarcodeInput {
		/// <summary> 
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_link;
		private DevExpress.XtraEditors.TextEdit edit_link;

		public SingleEntryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void ClearInputs() {
			edit_link.Text = String.Empty;
		}

		public string GetText() {
			// The address is inserted verbatim between the fixed prefix and suffix: for "x.org"
			// the result is "URLBeginURL:x.org urlENDEND". An empty editor yields "URLBeginURL:
			// urlENDEND".
			return String.Format("URLBeginURL:{0} urlENDEND", edit_link.Text);
		}
		
		public bool IsInputValid() {
			// Only a null or empty value fails here. Any other text, including whitespace, passes
			// with no check of its format.
			if (string.IsNullOrEmpty(edit_link.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide the address of the website");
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
			this.label_link = new System.Windows.Forms.Label();
			this.edit_link = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.edit_link.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_link
			// 
			this.label_link.AutoSize = true;
			this.label_link.Location = new System.Drawing.Point(4, 4);
			this.label_link.Name = "label_link";
			this.label_link.Size = new System.Drawing.Size(99, 13);
			this.label_link.TabIndex = 6;
			this.label_link.Text = "Website Address:";
			// 
			// edit_link
			// 
			this.edit_link.Location = new System.Drawing.Point(4, 22);
			this.edit_link.Name = "edit_link";
			this.edit_link.Size = new System.Drawing.Size(175, 20);
			this.edit_link.TabIndex = 10;
			// 
			// url_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edit_link);
			this.Controls.Add(this.label_link);
			this.Name = "url_control";
			this.Size = new System.Drawing.Size(192, 48);
			((System.ComponentModel.ISupportInitialize)(this.edit_link.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
