using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace App.Barcodes
{
    /// <summary>
    /// ApplyWatermark draws onto and returns the image passed in; the other methods return a new
    /// image.
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// Resizes an image.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="maxWidth">The maximum width of the image.</param>
        /// <param name="maxHeight">The maximum height of the image.</param>
        /// <param name="keepAspectRatio">Whether to keep the aspect ratio; otherwise the image is stretched to maxWidth and maxHeight.</param>
        /// <param name="forceResize">Whether to resize the image even when it already fits into maxWidth and maxHeight.</param>
        /// <returns>The resized image.</returns>
        public static Bitmap ResizeImage(Image image, int maxWidth, int maxHeight, bool keepAspectRatio, bool forceResize)
        {
            // An image that already fits is still copied, so the caller always gets a new bitmap
            // to dispose.
            if (!forceResize)
            {
                if (image.Width <= maxWidth)
                {
                    if (image.Height <= maxHeight)
                    {
                        return new Bitmap(image);
                    }
                }
            }
            if (!keepAspectRatio)
            {
                return new Bitmap(image, maxWidth, maxHeight);
            }
            // imageRatio is the image aspect and boxRatio the target aspect. A relatively wider image is
            // pinned to maxWidth, otherwise to maxHeight.
            double imageRatio = (double)image.Width / image.Height;
            double boxRatio = (double)maxWidth / maxHeight;
            if (imageRatio >= boxRatio)
            {
                // Example: 800x400 into 200x200 gives 2.0 >= 1.0, scale 4, result 200x100; the
                // height is truncated to an int.
                double scale = (double)image.Width / maxWidth;
                int newHeight = (int)(image.Height / scale);
                return new Bitmap(image, maxWidth, newHeight);
            }
            else
            {
                // Example: 300x600 into 200x200 gives 0.5 < 1.0, scale 3, result 100x200.
                double scale = (double)image.Height / maxHeight;
                int newWidth = (int)(image.Width / scale);
                return new Bitmap(image, newWidth, maxHeight);
            }
        }

        public static Bitmap ThumbnailImage(Image image, int width, int height)
        {
            if (image == null)
            {
                return null;
            }
            // An image smaller than the target on either side comes back as an unscaled copy.
            if (image.Height < height || image.Width < width)
            {
                return new Bitmap(image);
            }
            int longestSide = image.Width;
            int shortestSide = image.Height;
            if (image.Height > image.Width)
            {
                longestSide = image.Height;
                shortestSide = image.Width;
            }
            // multiplier is long side over short side, never below 1. Landscape or square images
            // take the given width: 1000x500 at width 100 gives 100x50. Portrait images take the
            // given height.
            float multiplier = (float)longestSide / shortestSide;
            double newWidth = width;
            double newHeight = width / multiplier;
            if (image.Width < image.Height)
            {
                newWidth = height / multiplier;
                newHeight = height;
            }
            Bitmap result = new Bitmap((int)newWidth, (int)newHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                // The draw origin and the graphics settings come from ConfigValues.
                g.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)ConfigValues.GetInt(2888);
                g.CompositingQuality = (System.Drawing.Drawing2D.CompositingQuality)ConfigValues.GetInt(2892);
                g.DrawImage(image, ConfigValues.GetInt(2880), ConfigValues.GetInt(2884), (int)newWidth, (int)newHeight);
            }
            return result;
        }

        public static ImageFormat ToImageFormat(int format)
        {
            // format is offset from a configured base: base+0 is Png through base+4 Tiff; any
            // other value throws NotSupportedException.
            switch (format - ConfigValues.GetInt(2896))
            {
                case 0:
                    return ImageFormat.Png;
                case 1:
                    return ImageFormat.Jpeg;
                case 2:
                    return ImageFormat.Bmp;
                case 3:
                    return ImageFormat.Gif;
                case 4:
                    return ImageFormat.Tiff;
                default:
                    throw new NotSupportedException(StringResources.ReadString(3104));
            }
        }

        public static Image ApplyWatermark(Image image)
        {
            if (image == null)
            {
                return null;
            }
            // The watermark text is built from a resource format and TempNameSource.GetName.
            using Image tempImage = CreateTextImage(string.Format(StringResources.ReadString(3163), TempNameSource.GetName()));
            using (Graphics g = Graphics.FromImage(image))
            {
                using (TextureBrush tBrush = new TextureBrush(tempImage))
                {
                    // TextureBrush repeats the text image across the whole rectangle, so the
                    // watermark tiles over the full image size.
                    g.FillRectangle(tBrush, new Rectangle(new Point(ConfigValues.GetInt(2900), ConfigValues.GetInt(2904)), image.Size));
                }
            }
            return image;

        }

        /// <summary>
        /// Converts text into an image.
        /// </summary>
        /// <param name="text">The text to convert.</param>
        /// <returns>The image text.</returns>
        public static Image CreateTextImage(string text)
        {
            //first, create a dummy bitmap just to get a graphics object
            Bitmap img = new Bitmap(ConfigValues.GetInt(2908), ConfigValues.GetInt(2912));
            // These configured sizes are replaced by the measured text size before use.
            int width = ConfigValues.GetInt(2916);
            int height = ConfigValues.GetInt(2920);
            using Font font = new Font(StringResources.ReadString(3234), ConfigValues.GetFloat(2924), (FontStyle)ConfigValues.GetInt(2928), (GraphicsUnit)ConfigValues.GetInt(2932));
            Graphics drawing = Graphics.FromImage(img);

            //Paint background
            drawing.Clear(Color.Transparent);

            Image retVal;
            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, font);
            width = (int)textSize.Width;
            // The width is truncated, and the height gets configured padding added.
            height = (int)textSize.Height + ConfigValues.GetInt(2936);
            // Scales the measuring bitmap to the measured size; it is cleared to transparent
            // before drawing.
            Bitmap measuringImage = img;
            img = new Bitmap(measuringImage, new Size(width, height));
            drawing.Dispose();
            measuringImage.Dispose();

            //create a new graphics object from our image and set properties
            drawing = Graphics.FromImage(img);
            drawing.Clear(Color.Transparent);

            drawing.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)ConfigValues.GetInt(2940);
            drawing.TextRenderingHint = (System.Drawing.Text.TextRenderingHint)ConfigValues.GetInt(2944);

            using SolidBrush brush = new SolidBrush(Color.Gray);
            drawing.DrawString(text, font, brush, ConfigValues.GetFloat(2948), ConfigValues.GetFloat(2952));

            drawing.Flush();
            drawing.Dispose();

            // The finished text image is faded by the configured opacity into a new image, and
            // this one is released.
            retVal = ApplyOpacity(img, ConfigValues.GetFloat(2956));
            img.Dispose();
            return retVal;

        }

        /// <summary>
        /// This method will set an images transparency
        /// </summary>
        /// <param name="image">The image to change transparency to</param>
        /// <param name="opacity">The opacity you want it to have (from 0 to 1)</param>
        public static Image ApplyOpacity(Image image, float opacity)
        {
            // Draws into a new bitmap of the same size and leaves the input unchanged.
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            Graphics gfx = Graphics.FromImage(bmp);
            System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
            // Matrix33 scales only alpha and the rest stays identity, so colors keep their values;
            // 0.5 turns alpha 255 into about 128.
            matrix.Matrix33 = opacity;
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            attributes.SetColorMatrix(matrix, (System.Drawing.Imaging.ColorMatrixFlag)ConfigValues.GetInt(2960), (System.Drawing.Imaging.ColorAdjustType)ConfigValues.GetInt(2964));
            gfx.DrawImage(image, new Rectangle(ConfigValues.GetInt(2968), ConfigValues.GetInt(2972), bmp.Width, bmp.Height), ConfigValues.GetInt(2976), ConfigValues.GetInt(2980), image.Width, image.Height, (GraphicsUnit)ConfigValues.GetInt(2984), attributes);
            gfx.Dispose();
            return bmp;
        }
    }
}
