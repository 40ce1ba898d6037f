/*
 * Shrinks an encoded image to fit within a maximum width and height while keeping its aspect
 * ratio, and returns the re-encoded bytes, optionally as Base64. Resize decodes the bytes, asks
 * CalculateImageSize for the target size, scales through a new Bitmap and saves it in the source
 * image's format. Each stream and image is disposed by its using block.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Norvira.General
{
    public static class ImageUtil
    {
        #region Public Methods

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="imageBytes">The image to resize.</param>
        /// <param name="width">The width to resize to.</param>
        /// <param name="height">The height to resize to.</param>
        /// <remarks>http://stackoverflow.com/questions/1922040/resize-an-image-c-sharp</remarks>
        public static byte[] Resize(byte[] imageBytes, int width, int height)
        {
            // The stream must stay open while the decoded image is in use, which is why the image
            // is nested inside it.
            using (var currentImageStream = new MemoryStream(imageBytes, 0, imageBytes.Length))
            {
                using (var currentImage = Image.FromStream(currentImageStream))
                {
                    var (destWidth, destHeight) = CalculateImageSize(currentImage, width, height);
                    // This Bitmap constructor scales the source image to the given size.
                    using (var destImage = new Bitmap(currentImage, new Size(destWidth, destHeight)))
                    {
                        using (var memBmpStream = new MemoryStream())
                        {
                            // The result keeps the source's format, so a JPEG input comes back as
                            // a JPEG.
                            destImage.Save(memBmpStream, currentImage.RawFormat);
                            return memBmpStream.ToArray();
                        }
                    }
                }
            }
        }

        public static string ResizeAndConvertToBase64(byte[] imageBytes, int width, int height)
        {
            // A null input returns null instead of reaching Resize, which would throw on
            // imageBytes.Length.
            if (imageBytes == null) return null;

            var resizedImage = Resize(imageBytes, width, height);
            var imageBase64 = Convert.ToBase64String(resizedImage);
            return imageBase64;
        }

        #endregion Public Methods

        #region Private Methods

        // http://stackoverflow.com/questions/7838074/resolution-aspect-ratio-c-sharp/7838499#7838499
        private static (int width, int height) CalculateImageSize(Image image, decimal maxWidth, decimal maxHeight)
        {
            decimal width = image.Width;
            decimal height = image.Height;
            decimal destinationWidth = width;
            decimal destinationHeight = height;

            // An image that already fits both limits keeps its size, so images are never enlarged.
            if (width > maxWidth || height > maxHeight)
            {
                // Landscape case: the width is fitted first. For example, 800x600 within 400x400
                // gives 400 by (600/800)*400 = 300. The second check refits by height when the
                // first result is still too tall.
                if (width > height)
                {
                    destinationWidth = maxWidth;
                    destinationHeight = (height / width) * destinationWidth;
                    if (destinationHeight > maxHeight)
                    {
                        destinationHeight = maxHeight;
                        destinationWidth = (width / height) * destinationHeight;
                    }
                }
                else if (width < height)
                {
                    // Portrait case: the height is fitted first. For example, 600x800 within
                    // 400x300 gives 300 high by (600/800)*300 = 225 wide.
                    destinationHeight = maxHeight;
                    destinationWidth = (width / height) * destinationHeight;
                    if (destinationWidth > maxWidth)
                    {
                        destinationWidth = maxWidth;
                        destinationHeight = (height / width) * destinationWidth;
                    }
                }
                else
                {
                    // Square case: both sides take the smaller limit, so 500x500 within 300x200
                    // becomes 200x200.
                    destinationWidth = maxWidth;
                    destinationHeight = destinationWidth;
                    if (destinationHeight > maxHeight)
                    {
                        destinationHeight = maxHeight;
                        destinationWidth = destinationHeight;
                    }
                }
            }

            // The casts truncate the fractions, so a computed 266.67 becomes 266.
            return ((int)destinationWidth, (int)destinationHeight);
        }

        #endregion Private Methods
    }
}
