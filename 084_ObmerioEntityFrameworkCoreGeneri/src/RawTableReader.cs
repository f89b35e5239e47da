using System.Data;
using System.Globalization;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Reads the rows of a raw SELECT into plain objects, matching columns to properties by name
/// (ignoring case); a column without a property, or a property without a column, is skipped.
/// Used by the raw services' Query&lt;T&gt; to read tables of another program's database.
/// </summary>
public static class RawTableReader
{
    public static async Task<List<T>> ReadAsync<T>(DbContext context, string sql, CancellationToken cancellationToken) where T : new()
    {
        var connection = context.Database.GetDbConnection();
        var open = connection.State != ConnectionState.Open;
        if (open) await connection.OpenAsync(cancellationToken);
        try
        {
            await using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = context.Database.CurrentTransaction?.GetDbTransaction();
            await using var reader = await command.ExecuteReaderAsync(cancellationToken);
            var properties = Enumerable.Range(0, reader.FieldCount)
                .Select(i => typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                .ToArray();
            var rows = new List<T>();
            while (await reader.ReadAsync(cancellationToken))
            {
                var row = new T();
                for (var i = 0; i < properties.Length; i++)
                {
                    if (properties[i] is { CanWrite: true } property && !reader.IsDBNull(i))
                        property.SetValue(row, ConvertValue(reader.GetValue(i), property.PropertyType));
                }
                rows.Add(row);
            }
            return rows;
        }
        finally
        {
            if (open) await connection.CloseAsync();
        }
    }

    /// <summary>
    /// Engines store some types differently (SQLite keeps Guid, DateTime and decimal as text, bool as integer).
    /// </summary>
    private static object ConvertValue(object value, Type propertyType)
    {
        var type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
        if (type.IsInstanceOfType(value)) return value;
        if (type == typeof(Guid)) return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(value.ToString()!);
        if (type.IsEnum) return value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, value);
        if (type == typeof(DateTime) && value is string text) return DateTime.Parse(text, CultureInfo.InvariantCulture);
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
