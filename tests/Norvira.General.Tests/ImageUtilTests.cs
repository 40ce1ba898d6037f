/*
 * Checks ImageUtil by drawing solid-colour images of a given size and format, passing the encoded
 * bytes in, and decoding the output to read its size and format. Resize must scale by whichever
 * side is most constrained and keep the aspect ratio. ResizeAndConvertToBase64 must also keep the
 * input's encoding and map null to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Norvira.General.Tests
{
    public class ImageUtilTests
    {
        #region Public Methods

        /// <summary>
        /// Traced examples: 400x200 into 100x100 scales by 0.25 to 100x50. 300x300 into 100x50 is
        /// limited by height to 50x50. 1000x500 into 200x50 is limited by height (0.1) to 100x50.
        /// 50x40 already fits in 100x100 and is left at its own size, not enlarged.
        /// </summary>
        [Theory]
        [InlineData(400, 200, 100, 100, 100, 50)]
        [InlineData(200, 400, 100, 100, 50, 100)]
        [InlineData(300, 300, 100, 50, 50, 50)]
        [InlineData(1000, 500, 200, 50, 100, 50)]
        [InlineData(500, 1000, 50, 200, 50, 100)]
        [InlineData(50, 40, 100, 100, 50, 40)]
        public void Resize_FitsWithinAndKeepsTheAspectRatio(int width, int height, int maxWidth, int maxHeight, int expectedWidth, int expectedHeight)
        {
            // Resize returns encoded image bytes, so they are decoded again to read the resulting
            // size.
            using (var image = Image.FromStream(new MemoryStream(ImageUtil.Resize(Draw(width, height, ImageFormat.Png), maxWidth, maxHeight))))
            {
                Assert.Equal(new Size(expectedWidth, expectedHeight), image.Size);
            }
        }

        public static IEnumerable<object[]> Formats => new[]
        {
            new object[] { ImageFormat.Png },
            new object[] { ImageFormat.Jpeg }
        };

        [Theory]
        [MemberData(nameof(Formats))]
        public void ResizeAndConvertToBase64_KeepsTheFormat(ImageFormat format)
        {
            // 200x100 into a 50x50 box is limited by width (0.25), giving 50x25.
            var base64 = ImageUtil.ResizeAndConvertToBase64(Draw(200, 100, format), 50, 50);

            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String(base64))))
            {
                // RawFormat of the decoded image shows which encoding the Base64 data holds.
                Assert.Equal(format, image.RawFormat);
                Assert.Equal(new Size(50, 25), image.Size);
            }
        }

        [Fact]
        public void ResizeAndConvertToBase64_NullGivesNull()
        {
            Assert.Null(ImageUtil.ResizeAndConvertToBase64(null, 50, 50));
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Renders a bitmap filled with one colour and returns it encoded in the given format.
        /// </summary>
        private static byte[] Draw(int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                // The Graphics is disposed before Save so the fill is complete when the bitmap is
                // encoded.
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                }
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        #endregion Private Methods
    }
}
