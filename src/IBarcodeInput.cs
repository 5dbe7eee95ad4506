using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    /// <summary>An input page: the text to encode and the format to encode it in.</summary>
    public interface IBarcodeInput
    {
        void ClearInputs();
        bool IsInputValid();
        string GetText();
        BarcodeFormat GetBarcodeFormat();
    }
}
