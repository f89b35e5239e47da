/*
 * Maps the three case entities onto an EF Core model: each gets the shared Guid-keyed Defaults
 * setup, then its own unique indexes or decimal precision.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore
{
    public static class ZalnoRenDbContextModelBuilderExtensions
    {
        public static void ConfigureCase(this ModelBuilder builder)
        {
            builder.Entity<CaseDefinitionEntity>(b =>
            {
                b.Defaults<CaseDefinitionEntity, Guid>();
                // Two separate unique indexes, so Code and CaseName must each be unique alone, not
                // just as a pair.
                b.HasIndex(p => new { p.Code }).IsUnique();
                b.HasIndex(p => new { p.CaseName }).IsUnique();
            });

            builder.Entity<CaseTransactionEntity>(b =>
            {
                b.Defaults<CaseTransactionEntity, Guid>();
                
                // Precision 18 with scale 4 allows 14 integer digits, e.g. 12345678901234.5678.
                b.Property(p => p.Debt).HasPrecision(18, 4);
                b.Property(p => p.Receivable).HasPrecision(18, 4);
            });

            builder.Entity<CaseTransactionGroupEntity>(b =>
            {
                b.Defaults<CaseTransactionGroupEntity, Guid>();
                b.HasIndex(p => new { p.GroupName }).IsUnique();
            });

        }
    }
}
