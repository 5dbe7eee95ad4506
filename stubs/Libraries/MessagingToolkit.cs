// Stand-in for the MessagingToolkit.Barcode types that src/ uses: only the members the program
// calls. Encoding and decoding are handed on to ZXing.Net; this code draws the symbol with the
// encoder's colours, size, alignment and label, and saves it in the encoder's image format.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using MessagingToolkit.Barcode.QRCode.Decoder;
using ZXing;
using ZXing.Common;

namespace MessagingToolkit.Barcode.QRCode.Decoder
{
    public enum ErrorCorrectionLevel { L, M, Q, H }
}

namespace MessagingToolkit.Barcode
{
    /// <summary>The symbologies, named as ZXing names them.</summary>
    public enum BarcodeFormat { QR_CODE, DATA_MATRIX, PDF_417, CODE_39, CODE_93, CODE_128, CODABAR, ITF, EAN_8, EAN_13, UPC_A, UPC_E, RSS_14 }

    public enum DecodeOptions { TryHarder, PossibleFormats }

    public enum AlignmentPositions { Center, Left, Right }

    public enum LabelPositions { TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class Result
    {
        public string Text { get; set; }
        public BarcodeFormat BarcodeFormat { get; set; }
    }

    public class BarcodeEncoder
    {
        public BarcodeEncoder()
        {
            ForeColor = Color.Black;
            BackColor = Color.White;
            Width = 300;
            Height = 300;
            ImageFormat = ImageFormat.Png;
            ErrorCorrectionLevel = ErrorCorrectionLevel.M;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public AlignmentPositions Alignment { get; set; }
        public bool IncludeLabel { get; set; }
        public LabelPositions LabelPosition { get; set; }
        public ImageFormat ImageFormat { get; set; }
        public ErrorCorrectionLevel ErrorCorrectionLevel { get; set; }

        public Image Encode(BarcodeFormat format, string content)
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } };
            if (format == BarcodeFormat.QR_CODE)
            {
                hints[EncodeHintType.ERROR_CORRECTION] = new[]
                {
                    ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                    ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H
                }[(int)ErrorCorrectionLevel];
            }
            BitMatrix matrix = new MultiFormatWriter().encode(content, ToZXing(format), 0, 0, hints);
            bool linear = matrix.Height == 1;

            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                int labelHeight = IncludeLabel ? font.Height + 4 : 0;
                int quiet = linear ? 0 : 2;
                int width = Math.Max(Width, matrix.Width + 2 * quiet);
                int height = Math.Max(Height, (linear ? 20 : matrix.Height + 2 * quiet) + labelHeight);
                int areaHeight = height - labelHeight;
                int scaleX = width / (matrix.Width + 2 * quiet);
                int scaleY = linear ? areaHeight : areaHeight / (matrix.Height + 2 * quiet);
                if (!linear) scaleX = scaleY = Math.Min(scaleX, scaleY);
                int codeWidth = matrix.Width * scaleX;
                int codeHeight = linear ? areaHeight : matrix.Height * scaleY;
                int x = Alignment == AlignmentPositions.Left ? quiet * scaleX
                      : Alignment == AlignmentPositions.Right ? width - codeWidth - quiet * scaleX
                      : (width - codeWidth) / 2;
                bool labelOnTop = LabelPosition <= LabelPositions.TopRight;
                int y = (labelOnTop ? labelHeight : 0) + (areaHeight - codeHeight) / 2;

                Bitmap bitmap = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush fore = new SolidBrush(ForeColor))
                {
                    g.Clear(BackColor);
                    for (int row = 0; row < matrix.Height; row++)
                        for (int col = 0; col < matrix.Width; col++)
                            if (matrix[col, row])
                                g.FillRectangle(fore, x + col * scaleX, y + row * scaleY, scaleX, linear ? codeHeight : scaleY);
                    if (IncludeLabel)
                    {
                        var layout = new StringFormat { LineAlignment = StringAlignment.Center };
                        int column = (int)LabelPosition % 3;
                        layout.Alignment = column == 0 ? StringAlignment.Near : column == 1 ? StringAlignment.Center : StringAlignment.Far;
                        g.DrawString(content, font, fore, new RectangleF(0, labelOnTop ? 0 : areaHeight, width, labelHeight), layout);
                    }
                }
                MemoryStream stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat);
                bitmap.Dispose();
                return Image.FromStream(stream);
            }
        }

        internal static ZXing.BarcodeFormat ToZXing(BarcodeFormat format)
        {
            return (ZXing.BarcodeFormat)Enum.Parse(typeof(ZXing.BarcodeFormat), format.ToString());
        }
    }

    public class BarcodeDecoder
    {
        /// <summary>Throws when the image holds no code of the formats asked for.</summary>
        public Result Decode(Bitmap image, Dictionary<DecodeOptions, object> options)
        {
            var reader = new BarcodeReader { AutoRotate = true };
            object value;
            if (options.TryGetValue(DecodeOptions.TryHarder, out value)) reader.Options.TryHarder = (bool)value;
            if (options.TryGetValue(DecodeOptions.PossibleFormats, out value))
            {
                reader.Options.PossibleFormats = ((IEnumerable<BarcodeFormat>)value).Select(BarcodeEncoder.ToZXing).ToList();
            }
            ZXing.Result result = reader.Decode(image);
            if (result == null)
            {
                throw new InvalidOperationException("No barcode was found in the image.");
            }
            return new Result
            {
                Text = result.Text,
                BarcodeFormat = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), result.BarcodeFormat.ToString())
            };
        }
    }
}
