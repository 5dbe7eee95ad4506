/*
 * Holds barcode size and color settings in four DevExpress editors and turns them into a
 * MessagingToolkit BarcodeEncoder. Width, Height, ForeColor and BackColor read and write the
 * editors directly, so the constructor's InitializeComponent call must run before any of them are
 * used. CreateEncoder copies those four values into a new encoder and takes alignment and label
 * options from ConfigValues.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;

namespace App.Barcodes {
	public partial class BarcodeSettingsControl : DevExpress.XtraEditors.XtraUserControl, IBarcodeSettings {
        private System.ComponentModel.IContainer components;

        public BarcodeSettingsControl() {
			InitializeComponent();
        }

		/// <summary>
		/// Read from ConfigValues on each access, not from any editor.
		/// </summary>
		public int  MinimumSize{
            get
		{   
                return ConfigValues.GetInt(1372);
            }
		}

		public int  MaximumSize{
            get
		{   
                return ConfigValues.GetInt(1376);
            }
		}

        public decimal Width
        {
            get
            {
                return widthSpinEdit.Value;
            }
            set
            {
                widthSpinEdit.Value = value;
            }
        }
        public decimal Height
        {
            get
            {
                return heightSpinEdit.Value;
            }
            set
            {
                heightSpinEdit.Value = value;
            }
        }

        public System.Drawing.Color ForeColor
        {
            get
            {
                // The cast expects a Color in EditValue; the designer starts it as Black, and a
                // null value would throw when unboxed.
                return (System.Drawing.Color)textColorEdit.EditValue;
            }
            set
            {
                textColorEdit.EditValue = value;
            }
        }
        public System.Drawing.Color BackColor
        {
            get
            {
                return (System.Drawing.Color)backColorEdit.EditValue;
            }
            set
            {
                backColorEdit.EditValue = value;
            }
        }

        public MessagingToolkit.Barcode.BarcodeEncoder CreateEncoder()
        {
            BarcodeEncoder encoder = new BarcodeEncoder();
            encoder.ForeColor = ForeColor;
            encoder.BackColor = BackColor;
            // The decimal-to-int cast drops any fraction, so 300.7 becomes 300.
            encoder.Height = (int)Height;
            encoder.Width = (int)Width;
            encoder.Alignment = (AlignmentPositions)ConfigValues.GetInt(1380);
            // Any nonzero config value turns the label on.
            encoder.IncludeLabel = ConfigValues.GetInt(1384) != 0;
            encoder.LabelPosition = (LabelPositions)ConfigValues.GetInt(1388);
            return encoder;
        }
        /// <summary>
        /// Releases the components container when it is set; the base call then disposes the child
        /// editors.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		
	}
}
