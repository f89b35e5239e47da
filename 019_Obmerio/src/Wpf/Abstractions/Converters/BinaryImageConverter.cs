/*
 * Turns binary data from a binding into a WPF BitmapImage, in one direction only. Any value with a
 * public parameterless instance ToArray method is first converted through reflection, so a
 * List<byte> or a MemoryStream becomes a byte array. A plain byte[] has no such instance method
 * and passes through unchanged.
 */
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Obmerio.Wpf.Abstractions.Converters;

public class BinaryImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value != null)
        {
            var toArrayMethod = value.GetType().GetMethod("ToArray",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (toArrayMethod != null)
            {
                value = toArrayMethod.Invoke(value, null);
            }

            if (value is byte[] bytes)
            {
                try
                {
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.StreamSource = new MemoryStream(bytes);
                    // OnLoad makes EndInit decode the whole image at once, so the MemoryStream is
                    // not read again after the bitmap is returned.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.EndInit();
                    return bitmap;
                }
                catch (Exception)
                {
                    // Corrupt or unsupported image data ends up here. UnsetValue lets the binding
                    // use its fallback instead of throwing.
                    return DependencyProperty.UnsetValue;
                }
            }
        }
        return DependencyProperty.UnsetValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Binding.DoNothing;
    }
}
