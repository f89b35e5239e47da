/*
 * Copies string cell values from one imported row onto a target object by reflection, driven by a
 * list of mappings from source column to property. Each mapping is tried on its own: a missing
 * column, an unknown or read-only property, or a value that will not convert skips only that
 * mapping, without an error. Conversion covers strings, enums and nullable types, and passes a
 * fixed list of simple types to Convert.ChangeType with the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Obmerio.Importing.Mapping;

/// <summary>
/// Mappt Werte aus einer Zeile (Header → Wert) auf eine Entity.
/// </summary>
public static class ObjectMapper
{
    /// <summary>
    /// Schreibt alle zuordenbaren Spaltenwerte in die angegebene Zielinstanz.
    /// </summary>
    /// <param name="target">Zielinstanz der Entity.</param>
    /// <param name="fields">Zeilenfelder (Header → Wert).</param>
    /// <param name="mappings">Ausgabezeilen (Quelle → Ziel-Property).</param>
    public static void Map(
        object target,
        IReadOnlyDictionary<string, string> fields,
        IReadOnlyList<ColumnMapping> mappings)
    {
        ArgumentNullException.ThrowIfNull(target);
        ArgumentNullException.ThrowIfNull(fields);
        ArgumentNullException.ThrowIfNull(mappings);

        var type = target.GetType();
        foreach (var mapping in mappings)
        {
            // The column lookup uses the fields dictionary's own comparer, while the property
            // lookup below ignores case.
            if (!fields.TryGetValue(mapping.SourceColumn, out var raw))
                continue;

            var prop = type.GetProperty(
                mapping.TargetProperty,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

            if (prop == null || !prop.CanWrite)
                continue;

            // A failed conversion leaves the property's current value untouched.
            if (!TryConvertValue(raw, prop.PropertyType, out var converted))
                continue;

            prop.SetValue(target, converted);
        }
    }

    private static bool TryConvertValue(string raw, Type targetType, out object? value)
    {
        var nullableUnderlying = Nullable.GetUnderlyingType(targetType);
        var isNullable = nullableUnderlying != null;
        var effectiveType = nullableUnderlying ?? targetType;

        // Blank or whitespace cells clear the property: null for Nullable<T> and string, and a
        // default instance for value types, such as 0 for int or false for bool.
        if (string.IsNullOrWhiteSpace(raw))
        {
            value = isNullable || targetType == typeof(string) ? null : Activator.CreateInstance(effectiveType);
            return true;
        }

        if (effectiveType == typeof(string))
        {
            value = raw;
            return true;
        }

        if (effectiveType.IsEnum)
        {
            // Matches member names case-insensitively and also accepts numeric text, so "2" yields
            // the value 2 even when no member defines it.
            if (Enum.TryParse(effectiveType, raw, ignoreCase: true, out var enumValue))
            {
                value = enumValue;
                return true;
            }

            value = null;
            return false;
        }

        if (!IsSimpleConvertibleType(effectiveType))
        {
            value = null;
            return false;
        }

        // Conversion errors become a skipped mapping instead of an exception, and the culture
        // decides the result: "1,5" reads as 1.5 under German settings.
        try
        {
            value = Convert.ChangeType(raw, effectiveType, CultureInfo.CurrentCulture);
            return true;
        }
        catch (FormatException)
        {
            value = null;
            return false;
        }
        catch (InvalidCastException)
        {
            value = null;
            return false;
        }
        catch (OverflowException)
        {
            value = null;
            return false;
        }
    }

    /// <summary>
    /// Whitelist of target types handed to Convert.ChangeType; any other type that is neither
    /// string nor enum is rejected before conversion is tried.
    /// </summary>
    private static bool IsSimpleConvertibleType(Type type)
    {
        ArgumentNullException.ThrowIfNull(type);

        return type == typeof(bool)
               || type == typeof(byte)
               || type == typeof(sbyte)
               || type == typeof(short)
               || type == typeof(ushort)
               || type == typeof(int)
               || type == typeof(uint)
               || type == typeof(long)
               || type == typeof(ulong)
               || type == typeof(float)
               || type == typeof(double)
               || type == typeof(decimal)
               || type == typeof(DateTime)
               || type == typeof(DateOnly)
               || type == typeof(TimeOnly)
               || type == typeof(TimeSpan)
               || type == typeof(Guid);
    }
}
