/*
 * Maps a boolean to Visible or Collapsed for WPF bindings, with inversion set by the Invert
 * property or overridden per binding through the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Communication.EMail.Wpf.Converters
{
    public sealed class BooleanToVisibilityConverter : IValueConverter
    {
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-boolean input counts as false, so it gives Collapsed unless inverted.
            var flag = value as bool? ?? false;
            var invert = Invert;

            // A parameter of true forces plain output and false forces inverted output, overriding
            // Invert; e.g. value true with parameter "false" gives Collapsed.
            if (parameter is string s && bool.TryParse(s, out var p))
                invert = !p;
            else if (parameter is bool bp)
                invert = !bp;

            if (invert)
                flag = !flag;

            return flag ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden counts as not visible; only Invert is applied here, never the parameter.
            if (value is not Visibility visibility)
                return Binding.DoNothing;

            var isVisible = visibility == Visibility.Visible;
            return Invert ? !isVisible : isVisible;
        }
    }
}
