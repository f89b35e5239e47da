using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Protector.Wpf.Converters;

/// <summary>
/// XAML-friendly one-way converter mapping a feature key to <see cref="Visibility"/>.
/// </summary>
[ValueConversion(typeof(string), typeof(Visibility))]
public sealed class FeatureVisibilityConverter : IValueConverter
{
    /// <summary>
    /// When <c>true</c> folds disabled features to <see cref="Visibility.Hidden"/> instead of Collapsed.
    /// </summary>
    public bool UseHidden { get; set; }

    /// <inheritdoc />
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // ConverterParameter wins over the bound value; the bound value is the key only when it is
        // a string and no string parameter is set.
        var feature = parameter as string ?? value as string;
        if (string.IsNullOrWhiteSpace(feature))
        {
            // A blank key is treated like a disabled feature, using Hidden or Collapsed as
            // UseHidden says.
            return UseHidden ? Visibility.Hidden : Visibility.Collapsed;
        }

        return FeatureManager.IsFeatureEnabled(feature)
            ? Visibility.Visible
            : (UseHidden ? Visibility.Hidden : Visibility.Collapsed);
    }

    /// <inheritdoc />
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        DependencyProperty.UnsetValue;
}
