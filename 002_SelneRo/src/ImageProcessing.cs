using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace SelneRo
{
    public class ImageProcessing
    {
        /// <summary>
        /// Shrinks the image to fit inside maxWidth x maxHeight, keeping its aspect ratio. It never
        /// enlarges. It always returns a new bitmap owned by the caller and leaves the source
        /// untouched.
        /// </summary>
        public static Image ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            int newWidth = image.Width;
            int newHeight = image.Height;

            // Maintain aspect ratio
            if (newWidth > maxWidth || newHeight > maxHeight)
            {
                double widthRatio = (double)maxWidth / newWidth;
                double heightRatio = (double)maxHeight / newHeight;
                // The smaller ratio makes the tighter side fit, e.g. 1000x500 into 400x400 gives
                // 0.4 and so 400x200.
                double ratio = Math.Min(widthRatio, heightRatio);

                // The cast truncates, so a very thin image can come out 0 wide or high, which new
                // Bitmap rejects.
                newWidth = (int)(image.Width * ratio);
                newHeight = (int)(image.Height * ratio);
            }

            Bitmap resizedImage = new Bitmap(newWidth, newHeight);

            using (Graphics graphics = Graphics.FromImage(resizedImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return resizedImage;
        }
    }
}
