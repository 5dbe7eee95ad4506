using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    /// <summary>An options panel: the encoder it sets up and the size of the preview thumbnail.</summary>
    public interface IBarcodeSettings
    {
        BarcodeEncoder CreateEncoder();
        int MinimumSize { get; }
        int MaximumSize { get; }
    }
}
