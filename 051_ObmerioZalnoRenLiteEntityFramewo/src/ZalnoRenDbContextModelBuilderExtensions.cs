/*
 * Model-building helper that gives a ZalnoRenEntity mapping its shared key, generated InternalId
 * and unique indexes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    /// <summary>
    /// Applies the shared storage rules to any ZalnoRenEntity mapping. TKey is not used in the body.
    /// </summary>
    public static void Defaults<TEntity, TKey>([NotNull] this EntityTypeBuilder<TEntity> builder)
        where TEntity : ZalnoRenEntity
    {
        builder.HasKey(p => p.Id);
        builder.Property(dt => dt.Id).ValueGeneratedOnAdd();
        // Marked as generated on add so EF Core won't require a value on insert. The Throw
        // after-save behavior makes saving a changed InternalId on an existing row throw.
        builder.Property(dt => dt.InternalId).ValueGeneratedOnAdd().Metadata.SetAfterSaveBehavior(PropertySaveBehavior.Throw);
        // Unique index makes a duplicate InternalId fail at the database, backing the per-table
        // counter.
        builder.HasIndex(dt => dt.InternalId).IsUnique();
        // LegacyId is stored as a fixed char(40) column and, on the next line, given a unique
        // index.
        builder.Property(dt => dt.LegacyId).HasColumnType("char(40)");
        builder.HasIndex(dt => dt.LegacyId).IsUnique();
    }
}
