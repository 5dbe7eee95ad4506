/*
 * Gathers a Wi-Fi network's name, password and security type and turns them into the WIFI: text
 * for an IBarcodeInput page that always asks for a QR code.
 */
using System;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    /// <summary>
    /// Wi-Fi page: network name, password and security become a WIFI: setting; the network name
    /// is required.
    /// </summary>
    public class WifiEntryControl : System.Windows.Forms.UserControl, IBarcodeInput {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_name;
		private DevExpress.XtraEditors.TextEdit edit_name;
		private System.Windows.Forms.Label label_password;
		private DevExpress.XtraEditors.TextEdit edit_password;
		private System.Windows.Forms.Label label_security;
		private DevExpress.XtraEditors.ComboBoxEdit combo_security;

		public WifiEntryControl() {
			InitializeComponent();
		}

		public void ClearInputs() {
			edit_name.Text = edit_password.Text = String.Empty;
			// Index 0 is WPA, the same default the designer sets.
			combo_security.SelectedIndex = 0;
		}

		/// <summary>
		/// With WPA selected, name Home and password secret, this gives
		/// WIFI:T:WPA;S:Home;P:secret;; and the type comes from the selected item.
		/// </summary>
		public string GetText() {
			return String.Format("WIFI:T:{0};S:{1};P:{2};;", combo_security.EditValue, edit_name.Text, edit_password.Text);
		}

		/// <summary>
		/// Only the name is required; an empty password is accepted, as a nopass network needs.
		/// </summary>
		public bool IsInputValid() {
			if (string.IsNullOrEmpty(edit_name.Text)) {
				UiExtensions.ShowNoticeMessage("Please provide the network name");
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
			this.label_name = new System.Windows.Forms.Label();
			this.edit_name = new DevExpress.XtraEditors.TextEdit();
			this.label_password = new System.Windows.Forms.Label();
			this.edit_password = new DevExpress.XtraEditors.TextEdit();
			this.label_security = new System.Windows.Forms.Label();
			this.combo_security = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.edit_name.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_password.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_security.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_name
			// 
			this.label_name.AutoSize = true;
			this.label_name.Location = new System.Drawing.Point(4, 4);
			this.label_name.Name = "label_name";
			this.label_name.TabIndex = 6;
			this.label_name.Text = "Network Name:";
			// 
			// edit_name
			// 
			this.edit_name.Location = new System.Drawing.Point(4, 22);
			this.edit_name.Name = "edit_name";
			this.edit_name.Size = new System.Drawing.Size(220, 20);
			this.edit_name.TabIndex = 7;
			// 
			// label_password
			// 
			this.label_password.AutoSize = true;
			this.label_password.Location = new System.Drawing.Point(4, 48);
			this.label_password.Name = "label_password";
			this.label_password.TabIndex = 8;
			this.label_password.Text = "Password:";
			// 
			// edit_password
			// 
			this.edit_password.Location = new System.Drawing.Point(4, 66);
			this.edit_password.Name = "edit_password";
			this.edit_password.Size = new System.Drawing.Size(220, 20);
			this.edit_password.TabIndex = 9;
			// 
			// label_security
			// 
			this.label_security.AutoSize = true;
			this.label_security.Location = new System.Drawing.Point(4, 92);
			this.label_security.Name = "label_security";
			this.label_security.TabIndex = 10;
			this.label_security.Text = "Security:";
			// 
			// combo_security
			// 
			this.combo_security.Location = new System.Drawing.Point(4, 110);
			this.combo_security.Name = "combo_security";
			this.combo_security.Properties.Items.AddRange(new object[] { "WPA", "WEP", "nopass" });
			this.combo_security.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.combo_security.EditValue = "WPA";
			this.combo_security.Size = new System.Drawing.Size(120, 20);
			this.combo_security.TabIndex = 11;
			// 
			// wifi_control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.combo_security);
			this.Controls.Add(this.label_security);
			this.Controls.Add(this.edit_password);
			this.Controls.Add(this.label_password);
			this.Controls.Add(this.edit_name);
			this.Controls.Add(this.label_name);
			this.Name = "wifi_control";
			this.Size = new System.Drawing.Size(230, 136);
			((System.ComponentModel.ISupportInitialize)(this.edit_name.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_password.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_security.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
