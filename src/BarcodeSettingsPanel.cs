/*
 * Supplies encoder settings for QR output. The user picks a width, a height, background and
 * foreground colours, and an error-correction level. CreateEncoder copies those values into a
 * fresh BarcodeEncoder each time it is called. The designer starts the panel at 300 by 300, black
 * on white, level M.
 */
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
    /// <summary>
    /// Options for the QR pages: the error-correction level, the size and the two colours.
    /// </summary>
    public class BarcodeSettingsPanel : DevExpress.XtraEditors.XtraUserControl, IBarcodeSettings {
        private System.ComponentModel.IContainer components;

        public BarcodeSettingsPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Both limits are fixed at 300, the same as the spin editors' start values; the editors
        /// themselves set no range.
        /// </summary>
        public int MinimumSize {
            get { return 300; }
        }

        public int MaximumSize {
            get { return 300; }
        }

        /// <summary>
        /// Builds a new encoder on each call from the panel's current values.
        /// </summary>
        public BarcodeEncoder CreateEncoder() {
            BarcodeEncoder bc = new BarcodeEncoder();
            // The casts depend on the colour editors holding Color values, which the designer sets
            // as Black and White.
            bc.ForeColor = (System.Drawing.Color)textColorEdit.EditValue;
            bc.BackColor = (System.Drawing.Color)backColorEdit.EditValue;
            // SpinEdit.Value is a decimal, and the cast drops the fraction, so 300.7 becomes 300.
            bc.Width = (int)widthSpinEdit.Value;
            bc.Height = (int)heightSpinEdit.Value;
            // The combo box disables typing, so its text is one of L, M, Q or H, and the
            // ToErrorCorrectionLevel extension turns that into the encoder's level.
            bc.ErrorCorrectionLevel = levelComboEdit.Text.ToErrorCorrectionLevel();
            return bc;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent() {
            this.widthLabel = new DevExpress.XtraEditors.LabelControl();
            this.widthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.heightLabel = new DevExpress.XtraEditors.LabelControl();
            this.heightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.backColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.backColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.textColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.textColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.levelLabel = new DevExpress.XtraEditors.LabelControl();
            this.levelComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelComboEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // widthLabel
            // 
            this.widthLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.widthLabel.Location = new System.Drawing.Point(19, 16);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.TabIndex = 0;
            this.widthLabel.Text = "Width :";
            // 
            // widthSpinEdit
            // 
            this.widthSpinEdit.EditValue = 300;
            this.widthSpinEdit.Location = new System.Drawing.Point(114, 16);
            this.widthSpinEdit.Name = "widthSpinEdit";
            this.widthSpinEdit.Size = new System.Drawing.Size(106, 18);
            this.widthSpinEdit.TabIndex = 1;
            // 
            // heightLabel
            // 
            this.heightLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heightLabel.Location = new System.Drawing.Point(19, 48);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.TabIndex = 2;
            this.heightLabel.Text = "Height :";
            // 
            // heightSpinEdit
            // 
            this.heightSpinEdit.EditValue = 300;
            this.heightSpinEdit.Location = new System.Drawing.Point(114, 48);
            this.heightSpinEdit.Name = "heightSpinEdit";
            this.heightSpinEdit.Size = new System.Drawing.Size(106, 18);
            this.heightSpinEdit.TabIndex = 3;
            // 
            // backColorLabel
            // 
            this.backColorLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backColorLabel.Location = new System.Drawing.Point(232, 16);
            this.backColorLabel.Name = "backColorLabel";
            this.backColorLabel.TabIndex = 4;
            this.backColorLabel.Text = "BG :";
            // 
            // backColorEdit
            // 
            this.backColorEdit.EditValue = System.Drawing.Color.White;
            this.backColorEdit.Location = new System.Drawing.Point(290, 14);
            this.backColorEdit.Name = "backColorEdit";
            this.backColorEdit.Size = new System.Drawing.Size(85, 24);
            this.backColorEdit.TabIndex = 5;
            // 
            // textColorLabel
            // 
            this.textColorLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textColorLabel.Location = new System.Drawing.Point(232, 48);
            this.textColorLabel.Name = "textColorLabel";
            this.textColorLabel.TabIndex = 6;
            this.textColorLabel.Text = "Text :";
            // 
            // textColorEdit
            // 
            this.textColorEdit.EditValue = System.Drawing.Color.Black;
            this.textColorEdit.Location = new System.Drawing.Point(290, 46);
            this.textColorEdit.Name = "textColorEdit";
            this.textColorEdit.Size = new System.Drawing.Size(85, 24);
            this.textColorEdit.TabIndex = 7;
            // 
            // levelLabel
            // 
            this.levelLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelLabel.Location = new System.Drawing.Point(390, 16);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.TabIndex = 8;
            this.levelLabel.Text = "Level :";
            // 
            // levelComboEdit
            // 
            this.levelComboEdit.Location = new System.Drawing.Point(460, 16);
            this.levelComboEdit.Name = "levelComboEdit";
            this.levelComboEdit.Properties.Items.AddRange(new object[] { "L", "M", "Q", "H" });
            this.levelComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.levelComboEdit.EditValue = "M";
            this.levelComboEdit.Size = new System.Drawing.Size(85, 18);
            this.levelComboEdit.TabIndex = 9;
            // 
            // BarcodeSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.levelComboEdit);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.textColorEdit);
            this.Controls.Add(this.textColorLabel);
            this.Controls.Add(this.backColorEdit);
            this.Controls.Add(this.backColorLabel);
            this.Controls.Add(this.heightSpinEdit);
            this.Controls.Add(this.heightLabel);
            this.Controls.Add(this.widthSpinEdit);
            this.Controls.Add(this.widthLabel);
            this.Name = "qrOptionsComponent";
            this.Size = new System.Drawing.Size(553, 91);
            ((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelComboEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LabelControl widthLabel;
        private SpinEdit widthSpinEdit;
        private LabelControl heightLabel;
        private SpinEdit heightSpinEdit;
        private LabelControl backColorLabel;
        private ColorEdit backColorEdit;
        private LabelControl textColorLabel;
        private ColorEdit textColorEdit;
        private LabelControl levelLabel;
        private ComboBoxEdit levelComboEdit;
    }
}
