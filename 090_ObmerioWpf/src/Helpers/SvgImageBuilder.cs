/*
 * Turns SVG markup held in a string into a DevExpress SvgImage by writing the text into an
 * in-memory stream and letting SvgImage.FromStream parse it. The stream is disposed afterwards.
 */
using DevExpress.Utils.Svg;

using System.IO;

namespace Obmerio.Wpf.Helpers
{
    internal static class SvgImageBuilder
    {
        public static SvgImage BuildFromString(string svgContent)
        {
            using (var stream = GetStreamFromString(svgContent))
            {
                return SvgImage.FromStream(stream);
            }
        }

        static Stream GetStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding is required, because otherwise the reader would start at the end of the
            // written text.
            stream.Position = 0;
            return stream;
        }
    }
}
