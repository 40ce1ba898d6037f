/*
 * Checks that ReadAsStringAsync decodes a UTF-8 stream of over nine thousand bytes back to the
 * same text. The text includes a two-byte character that straddles the buffer boundary.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Norvira.General.Tests
{
    public class StreamExtensionsTests
    {
        #region Public Methods

        [Fact]
        public async Task ReadAsStringAsync_ReadsTextLongerThanTheBuffer()
        {
            // "ø" takes two bytes in UTF-8, bytes 4096 and 4097, across the 4096-byte buffer.
            var text = new string('a', 4095) + "ø" + new string('b', 5000);

            // The stream starts at position 0, so the whole content is read.
            var result = await new MemoryStream(Encoding.UTF8.GetBytes(text)).ReadAsStringAsync(Encoding.UTF8);

            Assert.Equal(text, result);
        }

        #endregion Public Methods
    }
}
