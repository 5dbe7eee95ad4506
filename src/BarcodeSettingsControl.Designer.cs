using DevExpress.XtraEditors;
namespace App.Barcodes {
    partial class BarcodeSettingsControl {
        void InitializeComponent() {
            this.textColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.textColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.backColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.backColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.heightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.heightLabel = new DevExpress.XtraEditors.LabelControl();
            this.widthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.widthLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textColorEdit
            // 
            this.textColorEdit.EditValue = System.Drawing.Color.Black;
            this.textColorEdit.Location = new System.Drawing.Point(467, 62);
            this.textColorEdit.Name = "indiColorEdit";
            this.textColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorEdit.Size = new System.Drawing.Size(85, 18);
            this.textColorEdit.TabIndex = 78;
            // 
            // textColorLabel
            // 
            this.textColorLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textColorLabel.Location = new System.Drawing.Point(359, 62);
            this.textColorLabel.Name = "labelControl2";
            this.textColorLabel.Size = new System.Drawing.Size(64, 16);
            this.textColorLabel.TabIndex = 77;
            this.textColorLabel.Text = "Text Color :";
            // 
            // backColorEdit
            // 
            this.backColorEdit.EditValue = System.Drawing.Color.White;
            this.backColorEdit.Location = new System.Drawing.Point(264, 16);
            this.backColorEdit.Name = "indiColorEdit1";
            this.backColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.backColorEdit.Size = new System.Drawing.Size(85, 18);
            this.backColorEdit.TabIndex = 80;
            // 
            // backColorLabel
            // 
            this.backColorLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backColorLabel.Location = new System.Drawing.Point(228, 16);
            this.backColorLabel.Name = "labelControl1";
            this.backColorLabel.Size = new System.Drawing.Size(29, 16);
            this.backColorLabel.TabIndex = 79;
            this.backColorLabel.Text = "BG :";
            // 
            // heightSpinEdit
            // 
            this.heightSpinEdit.EditValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.heightSpinEdit.Location = new System.Drawing.Point(114, 40);
            this.heightSpinEdit.Name = "indiSpinEdit3";
            this.heightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.heightSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.heightSpinEdit.Size = new System.Drawing.Size(106, 18);
            this.heightSpinEdit.TabIndex = 82;
            // 
            // heightLabel
            // 
            this.heightLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heightLabel.Location = new System.Drawing.Point(19, 40);
            this.heightLabel.Name = "labelControl3";
            this.heightLabel.Size = new System.Drawing.Size(89, 16);
            this.heightLabel.TabIndex = 81;
            this.heightLabel.Text = "Height Matrix :";
            // 
            // widthSpinEdit
            // 
            this.widthSpinEdit.EditValue = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.widthSpinEdit.Location = new System.Drawing.Point(114, 16);
            this.widthSpinEdit.Name = "indiSpinEdit2";
            this.widthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.widthSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.widthSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.widthSpinEdit.Size = new System.Drawing.Size(106, 18);
            this.widthSpinEdit.TabIndex = 84;
            // 
            // widthLabel
            // 
            this.widthLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.widthLabel.Location = new System.Drawing.Point(19, 16);
            this.widthLabel.Name = "labelControl4";
            this.widthLabel.Size = new System.Drawing.Size(84, 16);
            this.widthLabel.TabIndex = 83;
            this.widthLabel.Text = "Width Matrix :";
            // 
            // qrEncoderComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textColorEdit);
            this.Controls.Add(this.textColorLabel);
            this.Controls.Add(this.backColorEdit);
            this.Controls.Add(this.backColorLabel);
            this.Controls.Add(this.heightSpinEdit);
            this.Controls.Add(this.heightLabel);
            this.Controls.Add(this.widthSpinEdit);
            this.Controls.Add(this.widthLabel);
            this.Name = "qrEncoderComponent";
            this.Size = new System.Drawing.Size(553, 91);
            ((System.ComponentModel.ISupportInitialize)(this.textColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ColorEdit textColorEdit;
        private LabelControl textColorLabel;
        private ColorEdit backColorEdit;
        private LabelControl backColorLabel;
        private SpinEdit heightSpinEdit;
        private LabelControl heightLabel;
        private SpinEdit widthSpinEdit;
        private LabelControl widthLabel;
    }
}
