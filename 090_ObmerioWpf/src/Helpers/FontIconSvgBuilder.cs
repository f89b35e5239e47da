/*
 * Builds an SvgImage that shows a single character, given by its numeric code, in a chosen font
 * family, by formatting an SVG text element and parsing it with SvgImageBuilder.
 */
using DevExpress.Utils.Svg;

namespace Obmerio.Wpf.Helpers
{
    internal class FontIconSvgBuilder
    {
        private readonly string fontFamily;
        private readonly int glyph;
        private readonly string colorName;

        public FontIconSvgBuilder(string fontFamily, int glyph, string colorName)
        {
            this.fontFamily = fontFamily;
            this.glyph = glyph;
            this.colorName = colorName;
        }

        public SvgImage Build()
        {
            return SvgImageBuilder.BuildFromString(BuildAsText());
        }

        /// <summary>
        /// The glyph is written as a decimal character reference, so 65 becomes &amp;#65;, and the
        /// text is drawn at size 24 on baseline y=24 inside a 32 by 32 viewBox.
        /// </summary>
        private string BuildAsText() => $@"
<svg version=""1.1"" id=""Redo"" xmlns=""http://www.w3.org/2000/svg"" xmlns:xlink=""http://www.w3.org/1999/xlink""
    x=""0px"" y=""0px"" viewBox=""0 0 32 32"" style=""enable-background:new 0 0 24 24;"" xml:space=""preserve"">
<text class=""{colorName}"" x=""0"" y=""24"" font-family=""{fontFamily}"" font-size=""24"">&#{glyph};</text>
</svg>";
    }
}
