using System;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace Obmerio.FontAwesome.FontIcons.Wpf.Helpers;

/// <summary>
/// Provides a markup extension for rendering Font Awesome icons as WPF image sources within XAML.
/// </summary>
/// <remarks>Use this extension to display Font Awesome icons in WPF applications by specifying the icon's
/// Unicode glyph, style, size, and foreground brush. The extension generates a DrawingImage based on the specified font
/// and parameters, enabling icon rendering without external image resources. This is particularly useful for applying
/// icons in XAML where direct font-based rendering is required. All properties have default values, except for the Glyph
/// property, which must be set to a valid Unicode code point for a Font Awesome icon.</remarks>
public class FontIconExtension : MarkupExtension
{
    public double Size { get; set; } = 16;

    /// <summary>
    /// Each instance gets its own new brush, so changing one icon's default brush never affects
    /// another.
    /// </summary>
    public Brush ForegroundBrush { get; set; } = new SolidColorBrush(Colors.Black);

    // Shared font family and typeface
    private static readonly Uri FontPackUri = new("pack://application:,,,/Obmerio.FontAwesome.FontIcons.Wpf;Component/Assets/Fonts/");

    /// <summary>
    /// The folder URI plus "./#Family" selects the family by its name inside the font files. If a
    /// name does not match the embedded family name, WPF substitutes another font rather than
    /// failing.
    /// </summary>
    private static readonly FontFamily FontAwesomeRegularFontFamily = new FontFamily(FontPackUri, "./#Font Awesome 6 Pro Regular");
    private static readonly Typeface FontAwesomeRegularTypeface = new Typeface(
        FontAwesomeRegularFontFamily,
        FontStyles.Normal,
        FontWeights.Normal,
        FontStretches.Normal
    );

    private static readonly FontFamily FontAwesomeSolidFontFamily = new FontFamily(FontPackUri, "./#Font Awesome 6 Pro Solid");
    private static readonly Typeface FontAwesomeSolidTypeface = new Typeface(
        FontAwesomeSolidFontFamily,
        FontStyles.Normal,
        FontWeights.Normal,
        FontStretches.Normal
    );

    private static readonly FontFamily FontAwesomeBrandsFontFamily = new FontFamily(FontPackUri, "./#Font Awesome 6 Brands Regular");
    private static readonly Typeface FontAwesomeBrandsTypeface = new Typeface(
        FontAwesomeBrandsFontFamily,
        FontStyles.Normal,
        FontWeights.Normal,
        FontStretches.Normal
    );

    private char glyph;
    public char Glyph
    {
        get => glyph;
        set => glyph = value;
    }

    /// <summary>
    /// Regular is used when Style is unset. The switch below also maps any undefined enum value
    /// back to Regular.
    /// </summary>
    private FontawesomeStyle style = FontawesomeStyle.Regular;
    public FontawesomeStyle Style
    {
        get => style;
        set => style = value;
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A surrogate char (0xD800–0xDFFF) makes ConvertFromUtf32 throw. So a glyph must be a
        // single BMP code point. The unset default of '\0' yields a one-character NUL string.
        var glyphStr = char.ConvertFromUtf32((int)glyph);

        // Which typeface to use
        var typeface = Style switch
        {
            FontawesomeStyle.Regular => FontAwesomeRegularTypeface,
            FontawesomeStyle.Solid => FontAwesomeSolidTypeface,
            FontawesomeStyle.Brands => FontAwesomeBrandsTypeface,
            _ => FontAwesomeRegularTypeface
        };

        // Create DrawingVisual
        var visual = new DrawingVisual();
        // The drawing is captured only once the context is disposed. Reading visual.Drawing inside
        // this block would miss the text.
        using (var dc = visual.RenderOpen())
        {
            var formattedText = new FormattedText(
                glyphStr,
                CultureInfo.InvariantCulture,
                FlowDirection.LeftToRight,
                typeface,
                Size,
                ForegroundBrush,
                96); // Standard DPI
            formattedText.TextAlignment = TextAlignment.Center;

            // Center the glyph in the drawing
            dc.DrawText(formattedText, new Point(0, 0));
        }

        // Return DrawingImage for XAML
        return new DrawingImage(visual.Drawing);
    }
}
