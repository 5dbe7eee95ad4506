/*
 * Shows the running assembly's version and either the registered state or the trial days left in a
 * fixed-size dialog. The constructor fills both labels after InitializeComponent has built them.
 * The Close button is also the form's CancelButton, so Escape dismisses the dialog too.
 */
using System;
using System.Windows.Forms;

namespace App.Barcodes
{
    /// <summary>
    /// The program's version and whether it is registered, or how many trial days are left.
    /// </summary>
    public class AboutDialog : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private Label versionLabel;
        private Label stateLabel;
        private DevExpress.XtraEditors.SimpleButton closeButton;

        public AboutDialog()
        {
            InitializeComponent();

            versionLabel.Text = string.Format(versionLabel.Text, Environment.GetVersion());
            // When not registered, the trial count goes into the text as returned; for example, 12
            // gives "Trial version: 12 days left."
            stateLabel.Text = TempNameSource.IsRegistered()
                ? "This copy is registered."
                : string.Format("Trial version: {0} days left.", TempNameSource.GetTrialState());
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Escape reaches this handler too, and the button's DialogResult makes ShowDialog
            // return Cancel.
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
            this.versionLabel = new System.Windows.Forms.Label();
            this.stateLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLabel.Location = new System.Drawing.Point(21, 15);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "QR Maker version {0}";
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Location = new System.Drawing.Point(21, 50);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(254, 84);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(64, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AboutDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.versionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
