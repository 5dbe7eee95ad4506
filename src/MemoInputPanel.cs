/*
 * A WinForms user control that implements IBarcodeInput with only a labelled multi-line text
 * field. It has no format picker, and the format it reports comes from a fixed ConfigValues
 * lookup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    public class MemoInputPanel : UserControl, IBarcodeInput
    {
        private IContainer components;
        private Label dataLabel;
        private MemoEdit dataMemoEdit;

        public MemoInputPanel()
        {
            InitializeComponent();
        }

        public void ClearInputs()
        {
            this.dataMemoEdit.Text = string.Empty;
        }

        public string GetText()
        {
            return this.dataMemoEdit.Text;
        }

        /// <summary>
        /// Null or empty text shows a notice, then returns a ConfigValues-derived flag. Other text,
        /// including whitespace, returns the other flag.
        /// </summary>
        public bool IsInputValid()
        {
            if (string.IsNullOrEmpty(this.dataMemoEdit.Text))
            {
                UiExtensions.ShowNoticeMessage(StringResources.ReadString(13510));
                return ConfigValues.GetInt(7084) != 0;
            }
            return ConfigValues.GetInt(7088) != 0;
        }

        public BarcodeFormat GetBarcodeFormat()
        {
            // The format is the same configured value on every call, whatever the user has typed.
            return (BarcodeFormat)ConfigValues.GetInt(7092);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataLabel = new Label();
            dataMemoEdit = new MemoEdit();
            ((ISupportInitialize)dataMemoEdit.Properties).BeginInit();
            this.SuspendLayout();

            dataLabel.AutoSize = ConfigValues.GetInt(7096) != 0;
            dataLabel.Location = new Point(ConfigValues.GetInt(7100), ConfigValues.GetInt(7104));
            dataLabel.Name = StringResources.ReadString(13569);
            dataLabel.Size = new Size(ConfigValues.GetInt(7108), ConfigValues.GetInt(7112));
            dataLabel.TabIndex = ConfigValues.GetInt(7116);
            dataLabel.Text = StringResources.ReadString(13584);

            dataMemoEdit.Location = new Point(ConfigValues.GetInt(7120), ConfigValues.GetInt(7124));
            dataMemoEdit.Name = StringResources.ReadString(13595);
            dataMemoEdit.Size = new Size(ConfigValues.GetInt(7128), ConfigValues.GetInt(7132));
            dataMemoEdit.TabIndex = ConfigValues.GetInt(7136);

            this.AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(7140), ConfigValues.GetFloat(7144));
            this.AutoScaleMode = (AutoScaleMode)ConfigValues.GetInt(7148);
            this.Controls.Add(dataMemoEdit);
            this.Controls.Add(dataLabel);
            this.Name = StringResources.ReadString(16217);
            this.Size = new Size(ConfigValues.GetInt(7152), ConfigValues.GetInt(7156));
            ((ISupportInitialize)dataMemoEdit.Properties).EndInit();
            this.ResumeLayout(ConfigValues.GetInt(7160) != 0);
            this.PerformLayout();
        }
    }
}
