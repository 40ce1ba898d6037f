/*
 * Reads a stream to its end asynchronously in 4096-byte chunks and decodes the bytes with the
 * given encoding into one string.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Norvira.General
{
    public static class StreamExtensions
    {
        #region Public Methods

        public static async Task<string> ReadAsStringAsync(this Stream stream, Encoding encoding)
        {
            // One decoder is kept across reads because it holds partial state, so a multi-byte
            // character split between two chunks is still decoded correctly.
            var decoder = encoding.GetDecoder();
            var buffer = new byte[4096];
            var message = new StringBuilder();
            int byteCount;
            do
            {
                // A read returning 0 marks the end of the stream. That final pass appends nothing
                // and ends the loop.
                byteCount = await stream.ReadAsync(buffer, 0, buffer.Length);
                var charCount = decoder.GetCharCount(buffer, 0, byteCount);

                var chars = new char[charCount];

                decoder.GetChars(buffer, 0, byteCount, chars, 0);
                message.Append(chars);
            } while (byteCount > 0);

            return message.ToString();
        }

        #endregion Public Methods
    }
}
