/*
 * Turns a feature key into a bool for one-way XAML bindings by asking FeatureManager; the
 * converter parameter takes priority over the bound value.
 */
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.Protector.Wpf.Converters;

/// <summary>
/// One-way XAML bridge: <c>IsEnabled="{Binding CurrentLicense, Converter={StaticResource Feature}, ConverterParameter=premium}"</c>.
/// </summary>
[ValueConversion(typeof(string), typeof(bool))]
public sealed class FeatureBoolConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A bound value that isn't a string counts as absent, so binding a license object with no
        // parameter yields false.
        var feature = parameter as string ?? value as string;
        if (string.IsNullOrWhiteSpace(feature))
        {
            return false;
        }

        return FeatureManager.IsFeatureEnabled(feature);
    }

    /// <inheritdoc />
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
