/*
 * Collects a latitude and a longitude for a QR code and turns them into GEO text. IsInputValid
 * checks the same fields that GetText uses, so with the second option selected only latitude is
 * required.
 */
using System.Windows.Forms;
using MessagingToolkit.Barcode;
namespace App.Barcodes
{
	public partial class BarcodeInputPanel:UserControl,IBarcodeInput
	{
		#pragma warning disable 0169,0414,0219,0649
		public BarcodeInputPanel()
		{
			InitializeComponent();
		}
		public void ClearInputs()
		{
			txtLong.Text=txtLat.Text=string.Empty;
		}
		public string GetText()
		{
			// Index 1 is the second entry, Decimal Degree, and for it the text holds latitude
			// alone.
			if (comboBoxEdit1.SelectedIndex==1)
			{
				return string.Format("GEO:{0}",txtLat.Text);
			}
			else
			{
				// Latitude, then longitude: with 51.5 and -0.1 the text is "GEO:51.5,-0.1".
				return string.Format("GEO:{0},{1}",txtLat.Text,txtLong.Text);
			}
		}
		public bool IsInputValid()
		{
			if (string.IsNullOrEmpty(txtLat.Text))
			{
				UiExtensions.ShowNoticeMessage("Please enter latitude.");
				return false;
			}
			if (comboBoxEdit1.SelectedIndex!=1)
			{
				if (string.IsNullOrEmpty(txtLong.Text))
				{
					UiExtensions.ShowNoticeMessage("Please enter longitude.");
					return false;
				}
			}
			return true;
		}
		public BarcodeFormat GetBarcodeFormat()
		{
			return BarcodeFormat.QR_CODE;
		}
	}
}
