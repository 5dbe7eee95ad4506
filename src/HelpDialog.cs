/*
 * Shows fixed usage text in a fixed-size dialog centred on the screen. The Close button is also
 * the form's CancelButton, so Escape shuts the dialog as well.
 */
using System;
using System.Windows.Forms;

namespace App.Barcodes
{
    /// <summary>
    /// How to use the program: the pages, the types, the toolbar and the keyboard shortcuts.
    /// </summary>
    public class HelpDialog : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private Label helpLabel;
        private DevExpress.XtraEditors.SimpleButton closeButton;

        public HelpDialog()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Because the button's DialogResult is Cancel, ShowDialog returns Cancel whichever way
            // the dialog is closed.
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

        void InitializeComponent()
        {
            this.helpLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Location = new System.Drawing.Point(15, 12);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(470, 330);
            this.helpLabel.TabIndex = 0;
            this.helpLabel.Text =
                "1. Choose what to encode with the buttons at the top: text, contact card, event, location,\n" +
                "    phone number, SMS, e-mail, Wi-Fi network or website.\n" +
                "2. Or choose a code type: QR Code, Barcodes (pick a format from the list), Data Matrix,\n" +
                "    or Link (a website, Facebook, Twitter or YouTube address, shortened if you like).\n" +
                "3. Fill in the fields, set the size, colours and level below, and press Generate.\n" +
                "4. Right-click the preview, or use the toolbar, to save, copy or share the code.\n\n" +
                "Toolbar: info, configure, copy, save, open an image to decode, help, share on Twitter.\n\n" +
                "Shortcuts:\n" +
                "  Ctrl+O  open and decode an image        Ctrl+S  save the code\n" +
                "  Ctrl+Shift+C  copy the code              Ctrl+T  share on Twitter\n" +
                "  Ctrl+G  generate                         Ctrl+L  clear the fields\n" +
                "  Ctrl+1 ... Ctrl+9  the pages, in the order of the buttons\n" +
                "  Alt+1 ... Alt+4  the code types          Ctrl+I  about this program";
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(421, 350);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(64, 24);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // HelpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(500, 386);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.helpLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HelpDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
