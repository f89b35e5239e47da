/*
 * Defines the EF Core context for case definitions, transactions and transaction groups; its model
 * runs the base setup and then the ConfigureCase mapping.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore
{
    public class CasesDbContext(DbContextOptions options) : DbContext(options)
    {
        /// <summary>
        /// The null! initialisers only quiet nullable warnings; DbContext assigns these sets itself
        /// when constructed.
        /// </summary>
        public DbSet<CaseDefinitionEntity> CaseDefinitions { get; set; } = null!;
        public DbSet<CaseTransactionEntity> CaseTransactions { get; set; } = null!;
        public DbSet<CaseTransactionGroupEntity> CaseTransactionGroups { get; set; } = null!;

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.ConfigureCase();
        }
    }
}
