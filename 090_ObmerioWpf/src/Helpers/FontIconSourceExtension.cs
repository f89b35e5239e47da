/*
 * XAML markup extension that renders one glyph of a named font as a DevExpress SvgImage, handing
 * the SVG text to FontIconSvgBuilder. No URI is involved, so both URI results are null.
 */
using System.Windows.Markup;
using DevExpress.Utils.Svg;
using DevExpress.Xpf.Core;

namespace Obmerio.Wpf.Helpers
{
    public class FontIconSourceExtension : BaseSvgImageSourceExtension
    {
        /// <summary>
        /// Default for ColorName, which the builder writes into the text element's class attribute.
        /// </summary>
        public static string DefaultColorName { get; } = "Black";

        public int Glyph { get; set; }

        public string FontFamilyName { get; set; }

        public string ColorName { get; set; } = DefaultColorName;

        public FontIconSourceExtension()
        {
        }

        public FontIconSourceExtension(int glyph)
        {
            Glyph = glyph;
        }

        protected override Uri? CreateSvgUri(IServiceProvider provider) => null!;

        protected override Tuple<Uri, SvgImage> CreateUriAndImage()
        {
            SvgImage image = new FontIconSvgBuilder(FontFamilyName, Glyph, ColorName).Build();

            return Tuple.Create(default(Uri)!, image);
        }

    }
}
