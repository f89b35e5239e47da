/*
 * Entity Framework Core context for the installment tables. It takes its options from the caller,
 * such as InstallmentsDbContextFactory, and exposes one set per entity. The mapping itself comes
 * from ConfigureInstallment.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore
{
    public class InstallmentsDbContext(DbContextOptions options) : DbContext(options)
    {
        // Installment Rules
        public DbSet<InstallmentRuleEntity> InstallmentRules { get; set; } = null!;
        /// <summary>
        /// The null! initialisers only silence nullable warnings; DbContext assigns these public
        /// set properties itself when the context is constructed.
        /// </summary>
        public DbSet<InstallmentRuleOptionEntity> InstallmentRuleOptions { get; set; } = null!;

        // Installment Plans
        public DbSet<InstallmentPlanEntity> InstallmentPlans { get; set; } = null!;
        public DbSet<InstallmentPromissoryNoteParametersEntity> InstallmentPromissoryNoteParameters { get; set; } = null!;
        public DbSet<InstallmentEntity> Installments { get; set; } = null!;
        public DbSet<InstallmentCaseTransactionEntity> InstallmentCaseTransactions { get; set; } = null!;


        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call runs first, then ConfigureInstallment adds the installment mapping on
            // the same builder.
            base.OnModelCreating(modelBuilder);
            modelBuilder.ConfigureInstallment();
        }
    }
}
