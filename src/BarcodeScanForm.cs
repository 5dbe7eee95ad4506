/*
 * Shows a fixed-size dialog that decodes a barcode from the image file named by FileName and
 * displays the decoded text, the format name and a 72 by 72 thumbnail of that image. Callers set
 * FileName before calling TryDecodeBarcode, because the bitmap is loaded from that path. The
 * Continue button or Escape closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    public class BarcodeScanForm : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox contentPictureBox;
        private Label typeLabel;
        private TextEdit typeTextEdit;
        private Label contentLabel;
        private MemoEdit contentMemoEdit;
        private Label infoLabel;
        private Label infoDetailLabel;
        private SimpleButton continueButton;
        /// <summary>
        /// Path read by TryDecodeBarcode through the Bitmap constructor, so it must be set before
        /// that call.
        /// </summary>
        private String fileName;

        public BarcodeScanForm()
        {
            InitializeComponent();
        }

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private void ContinueButtonClick(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns false only when decoding or filling the fields throws, after showing a notice; a
        /// decode that returns null still yields true and leaves the fields unchanged.
        /// </summary>
        public Boolean TryDecodeBarcode()
        {
            Dictionary<DecodeOptions, Object> options = new Dictionary<DecodeOptions, Object>();
            List<BarcodeFormat> formats = new List<BarcodeFormat>()
            {
                BarcodeFormat.CODABAR, BarcodeFormat.CODE_39,
                BarcodeFormat.CODE_93, BarcodeFormat.CODE_128,
                BarcodeFormat.DATA_MATRIX, BarcodeFormat.ITF, BarcodeFormat.EAN_8,
                BarcodeFormat.EAN_13, BarcodeFormat.PDF_417,
                BarcodeFormat.QR_CODE, BarcodeFormat.RSS_14,
                BarcodeFormat.UPC_E, BarcodeFormat.UPC_A,
            };
            // TryHarder asks for a more thorough search, and PossibleFormats limits the decoder to
            // the thirteen formats listed above.
            options.Add(DecodeOptions.TryHarder, true);
            options.Add(DecodeOptions.PossibleFormats, formats);
            using Bitmap image = new Bitmap(FileName);
            try
            {
                Cursor = Cursors.WaitCursor;
                BarcodeDecoder decoder = new BarcodeDecoder();
                using Bitmap copy = new Bitmap(image);
                Result result = decoder.Decode(copy, options);
                if (null != result)
                {
                    contentMemoEdit.Text = result.Text;
                    typeTextEdit.Text = result.BarcodeFormat.ToString();
                    contentPictureBox.Image = ImageHelper.ThumbnailImage
                    (
                        image, 72, 72
                    );
                }
            }
            catch (Exception)
            {
                UiExtensions.ShowNoticeMessage(StringResources.ReadString(9715));

                return false;
            }
            finally
            {
                // Runs on both the success and failure paths, so the wait cursor never outlasts
                // the call.
                Cursor = Cursors.Default;
            }
            return true;
        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so the base class does not process it
            // further.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            contentPictureBox = new PictureBox();
            typeLabel = new Label();
            typeTextEdit = new TextEdit();
            contentLabel = new Label();
            contentMemoEdit = new MemoEdit();
            infoLabel = new Label();
            infoDetailLabel = new Label();
            continueButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(contentPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(typeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(contentMemoEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // contentPictureBox
            // 
            contentPictureBox.Location = new System.Drawing.Point(12, 12);
            contentPictureBox.Name = StringResources.ReadString(9768);
            contentPictureBox.Size = new System.Drawing.Size(100, 100);
            contentPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            contentPictureBox.TabIndex = 4;
            contentPictureBox.TabStop = false;
            // 
            // typeLabel
            // 
            typeLabel.AutoSize = true;
            typeLabel.Font = new System.Drawing.Font(StringResources.ReadString(132), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            typeLabel.Location = new System.Drawing.Point(119, 12);
            typeLabel.Name = StringResources.ReadString(9787);
            typeLabel.Size = new System.Drawing.Size(144, 16);
            typeLabel.TabIndex = 0;
            typeLabel.Text = StringResources.ReadString(9802);
            // 
            // typeTextEdit
            // 
            typeTextEdit.Location = new System.Drawing.Point(119, 32);
            typeTextEdit.Name = StringResources.ReadString(9813);
            typeTextEdit.Properties.ReadOnly = true;
            typeTextEdit.Size = new System.Drawing.Size(306, 20);
            typeTextEdit.TabIndex = 1;
            // 
            // contentLabel
            // 
            contentLabel.AutoSize = true;
            contentLabel.Font = new System.Drawing.Font(StringResources.ReadString(132), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            contentLabel.Location = new System.Drawing.Point(119, 66);
            contentLabel.Name = StringResources.ReadString(9828);
            contentLabel.Size = new System.Drawing.Size(142, 16);
            contentLabel.TabIndex = 2;
            contentLabel.Text = StringResources.ReadString(9843);
            // 
            // contentMemoEdit
            // 
            contentMemoEdit.Location = new System.Drawing.Point(119, 86);
            contentMemoEdit.Name = StringResources.ReadString(9854);
            contentMemoEdit.Properties.ReadOnly = true;
            contentMemoEdit.Size = new System.Drawing.Size(306, 26);
            contentMemoEdit.TabIndex = 3;
            // 
            // infoLabel
            // 
            infoLabel.AutoSize = true;
            infoLabel.Location = new System.Drawing.Point(13, 118);
            infoLabel.Name = StringResources.ReadString(9869);
            infoLabel.Size = new System.Drawing.Size(47, 13);
            infoLabel.TabIndex = 5;
            infoLabel.Text = StringResources.ReadString(9902);
            // 
            // infoDetailLabel
            // 
            infoDetailLabel.AutoSize = true;
            infoDetailLabel.Location = new System.Drawing.Point(13, 155);
            infoDetailLabel.Name = StringResources.ReadString(10007);
            infoDetailLabel.Size = new System.Drawing.Size(94, 13);
            infoDetailLabel.TabIndex = 6;
            infoDetailLabel.Text = StringResources.ReadString(10020);
            // 
            // continueButton
            // 
            continueButton.DialogResult = DialogResult.Cancel;
            continueButton.Location = new System.Drawing.Point(339, 178);
            continueButton.Name = StringResources.ReadString(306);
            continueButton.Size = new System.Drawing.Size(86, 26);
            continueButton.TabIndex = 7;
            continueButton.Text = StringResources.ReadString(323);
            continueButton.Click += new EventHandler(ContinueButtonClick);
            // 
            // BarcodeScanForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = continueButton;
            ClientSize = new System.Drawing.Size(437, 214);
            Controls.Add(continueButton);
            Controls.Add(infoDetailLabel);
            Controls.Add(infoLabel);
            Controls.Add(contentMemoEdit);
            Controls.Add(contentLabel);
            Controls.Add(typeTextEdit);
            Controls.Add(typeLabel);
            Controls.Add(contentPictureBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = StringResources.ReadString(10250);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = StringResources.ReadString(10273);
            ((System.ComponentModel.ISupportInitialize)(contentPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(typeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(contentMemoEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
