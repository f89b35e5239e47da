/*
 * Inserts, updates or deletes rows of one entity type through a single DbContext, finding the
 * existing row by a string business-key property given by name instead of by primary key.
 * UpsertAsync and DeleteAsync both look the row up with a query built at runtime, change the
 * tracked state and save straight away, so each row gets its own save. Updates copy writable
 * scalar properties from the incoming object onto the tracked row, optionally limited to the
 * mapped columns. A failed save clears the change tracker before rethrowing, so later rows on the
 * same context start from a clean state.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Importing.Execution;

/// <summary>
/// EF Core implementation of the entity upserter.
/// </summary>
public sealed class EfCoreEntityUpserter<TEntity> : IEntityUpserter
    where TEntity : class
{
    private readonly ITranslationSource _l;
    private readonly DbContext _dbContext;
    /// <summary>
    /// Name of the property compared with incoming keys; the lookup reads it as a string through
    /// EF.Property, whatever its declared type.
    /// </summary>
    private readonly string _keyProperty;

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public EfCoreEntityUpserter(DbContext dbContext, string keyProperty, ITranslationSource translationSource)
    {
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
        _dbContext = dbContext ?? throw new ArgumentNullException(nameof(dbContext));
        _keyProperty = string.IsNullOrWhiteSpace(keyProperty)
            ? throw new ArgumentException(_l["Importing_Argument_NullOrWhitespace"], nameof(keyProperty))
            : keyProperty;
    }

    /// <inheritdoc />
    public async Task<UpsertResult> UpsertAsync(
        object entity,
        string key,
        IReadOnlyCollection<string>? mappedProperties,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(entity);
        // Objects that are not TEntity are rejected with a localized message naming the expected
        // type; instances of subclasses pass this pattern check.
        if (entity is not TEntity typed)
            throw new ArgumentException(
                string.Format(_l["Importing_Argument_ExpectedEntityType"], typeof(TEntity).FullName),
                nameof(entity));

        if (string.IsNullOrWhiteSpace(key))
            throw new ArgumentException(_l["Importing_Argument_NullOrWhitespace"], nameof(key));

        var existing = await FindByBusinessKeyAsync(key, cancellationToken).ConfigureAwait(false);
        // No match: the incoming object itself is added and becomes tracked by the context.
        if (existing == null)
        {
            await _dbContext.Set<TEntity>().AddAsync(typed, cancellationToken).ConfigureAwait(false);
            await SaveAsync(cancellationToken).ConfigureAwait(false);
            return new UpsertResult(ImportOperation.Insert, true);
        }

        // Match: the incoming object is never attached; its values are copied onto the tracked
        // row, so EF Core detects the changes on that row at save time.
        CopyScalarProperties(typed, existing, mappedProperties);
        await SaveAsync(cancellationToken).ConfigureAwait(false);
        return new UpsertResult(ImportOperation.Update, true);
    }

    /// <inheritdoc />
    public async Task<DeleteResult> DeleteAsync(string key, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(key))
            throw new ArgumentException(_l["Importing_Argument_NullOrWhitespace"], nameof(key));

        var existing = await FindByBusinessKeyAsync(key, cancellationToken).ConfigureAwait(false);
        // A missing key counts as success with a not-found notice, so deleting an absent row does
        // not fail the run.
        if (existing == null)
            return new DeleteResult(true, _l["Importing_Notification_NotFound"]);

        _dbContext.Set<TEntity>().Remove(existing);
        await SaveAsync(cancellationToken).ConfigureAwait(false);
        return new DeleteResult(true);
    }

    private async Task SaveAsync(CancellationToken cancellationToken)
    {
        try
        {
            await _dbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }
        catch
        {
            // The context serves the whole run: a row that failed to save must not stay tracked,
            // or every later save would send it again and fail as well.
            _dbContext.ChangeTracker.Clear();
            throw;
        }
    }

    private async Task<TEntity?> FindByBusinessKeyAsync(string key, CancellationToken cancellationToken)
    {
        var set = _dbContext.Set<TEntity>();
        // Builds e => EF.Property<string>(e, keyProperty) == key as an expression tree, so EF Core
        // can translate the property access into SQL even though the property is only known by
        // name.
        var parameter = Expression.Parameter(typeof(TEntity), "e");
        var method = typeof(EF)
            .GetMethod(nameof(EF.Property), BindingFlags.Static | BindingFlags.Public)!
            .MakeGenericMethod(typeof(string));

        var property = Expression.Call(method, parameter, Expression.Constant(_keyProperty));
        var equal = Expression.Equal(property, Expression.Constant(key));
        var lambda = Expression.Lambda<Func<TEntity, bool>>(equal, parameter);

        // If several rows share the key, only the first one returned is used.
        return await set.FirstOrDefaultAsync(lambda, cancellationToken).ConfigureAwait(false);
    }

    private static void CopyScalarProperties(TEntity source, TEntity target, IReadOnlyCollection<string>? mappedProperties)
    {
        // Null means no filter and every eligible property is copied; an empty collection matches
        // nothing, so nothing is copied.
        HashSet<string>? includedProperties = null;
        if (mappedProperties != null)
            includedProperties = new HashSet<string>(mappedProperties, StringComparer.OrdinalIgnoreCase);

        var properties = typeof(TEntity)
            .GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.CanWrite)
            .Where(p => !IsNavigation(p))
            .Where(p => includedProperties == null || includedProperties.Contains(p.Name));

        foreach (var p in properties)
        {
            // Properties named Id in any casing are never overwritten, so the tracked row keeps
            // its own identity.
            if (string.Equals(p.Name, "Id", StringComparison.OrdinalIgnoreCase))
                continue;

            var value = p.GetValue(source);
            p.SetValue(target, value);
        }
    }

    /// <summary>
    /// Strings count as scalars; every other reference type, arrays and collections included,
    /// counts as a navigation and is not copied, while value types such as int, DateTime, Guid,
    /// enums or nullable ints are copied.
    /// </summary>
    private static bool IsNavigation(PropertyInfo p)
    {
        var type = p.PropertyType;
        if (type == typeof(string))
            return false;

        return typeof(System.Collections.IEnumerable).IsAssignableFrom(type) && type != typeof(byte[])
               || (!type.IsValueType && !type.IsPrimitive);
    }
}
