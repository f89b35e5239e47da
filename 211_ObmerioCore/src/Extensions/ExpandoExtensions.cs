using System.Dynamic;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;

namespace Obmerio.Core.Extensions;

/// <summary>
/// A saved model or entity as an ExpandoObject: one entry per readable public property of its runtime type.
/// </summary>
public static class ExpandoExtensions
{
    public static ExpandoObject ToExpando(this IDto model) => ToExpandoObject(model);

    public static ExpandoObject ToExpando(this IEntity entity) => ToExpandoObject(entity);

    private static ExpandoObject ToExpandoObject(object source)
    {
        ArgumentNullException.ThrowIfNull(source);
        var expando = new ExpandoObject();
        IDictionary<string, object?> values = expando;
        foreach (var property in source.GetType().GetProperties())
        {
            // Indexers need index arguments, so they are skipped.
            if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
            values[property.Name] = property.GetValue(source);
        }
        return expando;
    }
}
