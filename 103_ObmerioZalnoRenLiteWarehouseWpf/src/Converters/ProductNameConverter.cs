/*
 * Looks up a product's name from its Guid id in a bound product list for a WPF multi-binding, and
 * returns empty text whenever the input cannot be used.
 */
using System.Globalization;
using System.Windows.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Converters;

/// <summary>
/// Converter that converts ProductId to ProductName by looking up in products list.
/// </summary>
public class ProductNameConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Order matters: the id must come first and the list second, or the result is empty.
        if (values.Length < 2 || values[0] is not Guid productId || 
            values[1] is not IEnumerable<ProductDto> products)
        {
            return string.Empty;
        }

        var product = products.FirstOrDefault(p => p.Id == productId);
        return product?.ProductName ?? string.Empty;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        // Edits on the target never flow back to either source.
        return [Binding.DoNothing, Binding.DoNothing];
    }
}
