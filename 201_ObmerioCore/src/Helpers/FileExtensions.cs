/*
 * Decides whether content is binary by scanning decoded characters for runs of NUL, and picks a
 * MIME type from the file signature. It falls back to a lookup by file name for binary content and
 * to text/plain for everything else. Every IsBinary overload wraps its input in a StreamReader and
 * hands it to the StreamReader overload.
 */
using FileSignatures;

namespace Obmerio.Core.Helpers
{
    public static class FileExtensions
    {
        // https://stackoverflow.com/questions/910873/how-can-i-determine-if-a-file-is-binary-or-text-in-c

        public static bool IsBinary(string filePath, int requiredConsecutiveNul = 1)
        {
            using (var reader = new StreamReader(filePath))
            {
                return IsBinary(reader, requiredConsecutiveNul);
            }
        }

        /// <summary>
        /// https://stackoverflow.com/questions/910873/how-can-i-determine-if-a-file-is-binary-or-text-in-c
        /// </summary>
        public static bool IsBinary(this Stream stream, int requiredConsecutiveNul = 1)
        {
            // Disposing the reader also closes the caller's stream, so the stream can't be read
            // after this call.
            using (var reader = new StreamReader(stream))
            {
                return IsBinary(reader, requiredConsecutiveNul);
            }
        }

        /// <summary>
        /// https://stackoverflow.com/questions/910873/how-can-i-determine-if-a-file-is-binary-or-text-in-c
        /// </summary>
        public static bool IsBinary(this byte[] bytes, int requiredConsecutiveNul = 1)
        {
            using (var reader = new StreamReader(new MemoryStream(bytes)))
            {
                return IsBinary(reader, requiredConsecutiveNul);
            }
        }

        /// <summary>
        /// https://stackoverflow.com/questions/910873/how-can-i-determine-if-a-file-is-binary-or-text-in-c
        /// </summary>
        public static bool IsBinary(StreamReader streamReader, int requiredConsecutiveNul = 1)
        {
            // Only the first 8000 decoded characters are inspected. A NUL appearing later is never
            // seen.
            const int charsToBuffer = 8000;
            int nulCount = 0;

            for (int i = 0; i < charsToBuffer; i++)
            {
                // When the stream ends before a long enough NUL run is found, the content counts
                // as text.
                if (streamReader.EndOfStream) return false;
                if ((ushort)streamReader.Read() == 0)
                {
                    nulCount++;
                    // Only a consecutive run counts. With requiredConsecutiveNul = 2, the
                    // characters "A\0B\0\0" count 1, reset to 0 at B, then reach 2 and return
                    // true.
                    if (nulCount >= requiredConsecutiveNul)
                        return true;
                }
                else
                {
                    nulCount = 0;
                }
            }

            // could not find evidence that this is a binary file
            return false;
        }

        /// <summary>
        /// A signature match from FileFormatInspector wins. Otherwise binary content gets a type
        /// looked up from fileName, and anything without NUL runs is reported as text/plain.
        /// </summary>
        public static string GetMimeType(this string fileName, byte[] bytes)
        {
            var stream = new MemoryStream(bytes);
            var inspector = new FileFormatInspector();
            var format = inspector.DetermineFileFormat(stream);
            if (format != null)
            {
                return format.MediaType;
            }
            else
            {
                if (IsBinary(stream))
                {
                    return MimeTypeMap.GetMimeType(fileName);
                }
                else
                {
                    return "text/plain";
                }
            }
        }
    }
}
