/*
 * Compares a bound enum value with the member named by the converter parameter. When the target is
 * set to true, it writes that member back to the source.
 */
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.Wpf.Abstractions.Converters;

public sealed class EnumEqualsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null) return false;

        var expectedName = parameter.ToString();
        if (string.IsNullOrWhiteSpace(expectedName)) return false;

        var enumType = value.GetType();
        if (!enumType.IsEnum) return false;

        // Names match case-insensitively, so the parameter "edit" matches a member Edit. A name
        // that is not a member makes Enum.Parse throw instead of returning false.
        var expectedValue = Enum.Parse(enumType, expectedName, ignoreCase: true);

        return value.Equals(expectedValue);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only true writes back. False returns DoNothing, so clearing one bound control never
        // changes the source.
        if (value is not bool b || !b || parameter == null) return Binding.DoNothing;

        var expectedName = parameter.ToString();
        if (string.IsNullOrWhiteSpace(expectedName) || targetType == null) return Binding.DoNothing;
        if (!targetType.IsEnum) return Binding.DoNothing;

        return Enum.Parse(targetType, expectedName, ignoreCase: true);
    }
}
