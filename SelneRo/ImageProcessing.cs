/*
 * Produces a size-bounded copy of an image. ResizeImage shrinks the source to fit inside a maximum
 * box while keeping its aspect ratio, and never enlarges it. It then redraws the source onto a new
 * bitmap using high-quality bicubic settings and returns that bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace SelneRo
{
    public class ImageProcessing
    {

        public static Image ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            int width = image.Width;
            int height = image.Height;

            // Calculate the scaling factor while preserving the aspect ratio
            if (width > maxWidth || height > maxHeight)
            {
                double widthRatio = (double)maxWidth / width;
                double heightRatio = (double)maxHeight / height;
                // The smaller ratio wins so both sides fit. For example, 800x600 into 400x400
                // gives ratios 0.5 and 0.667, so the scale is 0.5 and the result is 400x300, with
                // fractions truncated.
                double scale = Math.Min(widthRatio, heightRatio);

                width = (int)(image.Width * scale);
                height = (int)(image.Height * scale);
            }

            Bitmap resizedImage = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(resizedImage))
            {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(image, 0, 0, width, height);
            }

            return resizedImage;
        }
    }
}
