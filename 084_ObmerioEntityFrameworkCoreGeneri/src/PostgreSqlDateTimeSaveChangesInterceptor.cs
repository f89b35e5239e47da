/*
 * Before each synchronous or asynchronous save, sets the Kind of tracked DateTime values to suit
 * the PostgreSQL column they map to, then lets EF continue. It acts only when the context's
 * provider is Npgsql, and only on added or modified entries. Values headed for timestamp with time
 * zone columns become UTC, and those for timestamp without time zone columns become Unspecified.
 * Other columns are left alone. A single shared instance is exposed through Instance, since the
 * class holds no state.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Normalizes tracked DateTime values before PostgreSQL persistence so naive
/// timestamps targeting timestamptz columns are interpreted consistently.
/// </summary>
public sealed class PostgreSqlDateTimeSaveChangesInterceptor : SaveChangesInterceptor
{
    private PostgreSqlDateTimeSaveChangesInterceptor()
    {
    }

    public static PostgreSqlDateTimeSaveChangesInterceptor Instance { get; } = new();

    public override InterceptionResult<int> SavingChanges(
        DbContextEventData eventData,
        InterceptionResult<int> result)
    {
        NormalizeTrackedDateTimeValues(eventData.Context);
        return base.SavingChanges(eventData, result);
    }

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        NormalizeTrackedDateTimeValues(eventData.Context);
        return base.SavingChangesAsync(eventData, result, cancellationToken);
    }

    private static void NormalizeTrackedDateTimeValues(DbContext? context)
    {
        if (context is null)
        {
            return;
        }

        // The provider name is compared case-insensitively; on any other provider the save
        // proceeds with values untouched.
        if (!string.Equals(context.Database.ProviderName, "Npgsql.EntityFrameworkCore.PostgreSQL", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        var entries = context.ChangeTracker.Entries()
            .Where(static entry => entry.State is EntityState.Added or EntityState.Modified);

        foreach (var entry in entries)
        {
            foreach (var property in entry.Properties)
            {
                var propertyType = property.Metadata.ClrType;
                if (propertyType != typeof(DateTime) && propertyType != typeof(DateTime?))
                {
                    continue;
                }

                // Null values of a DateTime? property fail this pattern and are skipped.
                if (property.CurrentValue is not DateTime currentValue)
                {
                    continue;
                }

                var normalizedValue = NormalizeDateTimeValue(currentValue, ResolveStoreType(property.Metadata));
                // EF compares DateTime values by ticks alone and skips a change of Kind only, so the
                // value is also written to the entity itself.
                property.Metadata.PropertyInfo?.SetValue(entry.Entity, normalizedValue);
                property.CurrentValue = normalizedValue;
            }
        }
    }

    private static string ResolveStoreType(IProperty property)
    {
        // An explicitly configured column type wins over the type mapping's store type; when
        // neither names a timestamp type, no rule below matches and the value is kept.
        return property.GetColumnType()
            ?? property.GetRelationalTypeMapping().StoreType
            ?? string.Empty;
    }

    private static DateTime NormalizeDateTimeValue(DateTime value, string columnType)
    {
        if (columnType.Contains("timestamp with time zone", StringComparison.OrdinalIgnoreCase))
        {
            // Example: a Local 10:00 at UTC+2 becomes 08:00 Utc, while an Unspecified 10:00 is
            // relabelled Utc at 10:00 with no shift.
            return value.Kind switch
            {
                DateTimeKind.Utc => value,
                DateTimeKind.Local => value.ToUniversalTime(),
                _ => DateTime.SpecifyKind(value, DateTimeKind.Utc),
            };
        }

        // Only the Kind changes here and the ticks stay the same, so a Utc 08:00 is stored as
        // 08:00.
        if (columnType.Contains("timestamp without time zone", StringComparison.OrdinalIgnoreCase)
            && value.Kind != DateTimeKind.Unspecified)
        {
            return DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
        }

        return value;
    }
}
