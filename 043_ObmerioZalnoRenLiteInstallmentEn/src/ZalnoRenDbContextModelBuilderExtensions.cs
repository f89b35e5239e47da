/*
 * Describes the relational model for the installment tables: required columns, lengths, indexes
 * and the foreign keys linking rules, options, plans, note parameters, installments and
 * case-transaction links. InstallmentsDbContext calls ConfigureInstallment from OnModelCreating,
 * so this method shapes both the schema and change tracking. The delete rules chain: deleting a
 * plan deletes its installments and its note-parameters row, and deleting an installment deletes
 * its case-transaction links.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore
{
    public static class ZalnoRenDbContextModelBuilderExtensions
    {
        public static void ConfigureInstallment(this ModelBuilder modelBuilder)
        {
            // A link row ties one installment to one case transaction with an amount; all four
            // values are mandatory.
            modelBuilder.Entity<InstallmentCaseTransactionEntity>(b =>
            {
                b.Defaults<InstallmentCaseTransactionEntity, Guid>();
                b.Property(x => x.InstallmentId).IsRequired();
                b.Property(x => x.CustomerId).IsRequired();
                b.Property(x => x.CaseTransactionId).IsRequired();
                b.Property(x => x.Amount).IsRequired();

                // The composite unique index stops one case transaction being linked twice to the
                // same installment, though it may still be spread over several installments; the
                // single-column indexes serve lookups by case transaction or customer alone.
                b.HasIndex(x => new { x.InstallmentId, x.CaseTransactionId }).IsUnique();
                b.HasIndex(x => x.CaseTransactionId);
                b.HasIndex(x => x.CustomerId);

                // Links are removed together with their installment.
                b.HasOne(x => x.Installment)
                 .WithMany(x => x.InstallmentCaseTransactions)
                 .HasForeignKey(x => x.InstallmentId)
                 .OnDelete(DeleteBehavior.Cascade);
            });


            modelBuilder.Entity<InstallmentRuleEntity>(b =>
            {
                b.Defaults<InstallmentRuleEntity, Guid>();
                b.Property(x => x.RuleName).IsRequired().HasMaxLength(200);
                b.Property(x => x.Scope).IsRequired().HasMaxLength(50);
            });

            modelBuilder.Entity<InstallmentRuleOptionEntity>(b =>
            {
                b.Defaults<InstallmentRuleOptionEntity, Guid>();
                b.Property(x => x.OptionName).IsRequired().HasMaxLength(200);
                // Options belong to a rule through InstallmentRuleId and are deleted along with
                // it.
                b.HasOne(x => x.InstallmentRule)
                 .WithMany(x => x.InstallmentRuleOptions)
                 .HasForeignKey(x => x.InstallmentRuleId)
                 .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InstallmentPlanEntity>(b =>
            {
                b.Defaults<InstallmentPlanEntity, Guid>();
                b.Property(x => x.CustomerId).IsRequired();
                b.Property(x => x.DocumentNumber).IsRequired().HasMaxLength(200);
                b.Property(x => x.SourceType).IsRequired().HasMaxLength(50);
                b.Property(x => x.SourceId).IsRequired(false);
                b.Property(x => x.TransactionDate).IsRequired();
                b.Property(x => x.TotalAmount).IsRequired();
                b.Property(x => x.InstallmentCount).IsRequired();
                b.Property(x => x.FirstInstallmentDate).IsRequired();
                b.Property(x => x.Description).HasMaxLength(500);
                // Both interval counts are required, so a plan row always stores a month count and
                // a day count.
                b.Property(x => x.InstallmentIntervalMonthCount).IsRequired();
                b.Property(x => x.InstallmentIntervalDayCount).IsRequired();
                b.Property(x => x.InstallmentAmount).IsRequired();
                b.Property(x => x.ApplyLateFee).IsRequired();
                b.Property(x => x.MinimumRemainder).IsRequired();
                b.Property(x => x.MinimumSliceRemainder).IsRequired();
                b.Property(x => x.TotalRemainder).IsRequired();
                b.Property(x => x.RemainderCollectionMonth).HasMaxLength(50);
                b.Property(x => x.UserName).HasMaxLength(100);
                b.Property(x => x.InstallmentPlanStatus).IsRequired().HasMaxLength(50);

                // This relationship is declared again from the installment side below with the
                // same key and delete rule; a change to one should be mirrored in the other.
                b.HasMany(x => x.Installments)
                 .WithOne(x => x.InstallmentPlan)
                 .HasForeignKey(x => x.InstallmentPlanId)
                 .OnDelete(DeleteBehavior.Cascade);

                // The note-parameters entity holds the key, making it the dependent side, and it
                // is deleted with its plan.
                b.HasOne(x => x.InstallmentPromissoryNoteParameters)
                 .WithOne(x => x.InstallmentPlan)
                 .HasForeignKey<InstallmentPromissoryNoteParametersEntity>(x => x.InstallmentPlanId)
                 .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InstallmentPromissoryNoteParametersEntity>(b =>
            {
                b.Defaults<InstallmentPromissoryNoteParametersEntity, Guid>();
                // Required plan key plus the unique index below means each parameters row has a
                // plan and each plan has at most one row.
                b.Property(x => x.InstallmentPlanId).IsRequired();
                b.Property(x => x.SelectedPrintMethod).IsRequired().HasMaxLength(50);
                b.Property(x => x.SelectedAmountAgreementType).IsRequired().HasMaxLength(50);

                b.Property(x => x.SelectedPromissoryNoteSuffix).IsRequired().HasMaxLength(50);
                b.Property(x => x.SelectedAcceptanceSuffix).IsRequired().HasMaxLength(50);
                b.Property(x => x.SelectedCentsPayableSuffix).IsRequired().HasMaxLength(50);
                b.Property(x => x.SelectedOrderOfPaymentSuffix).IsRequired().HasMaxLength(50);

                // Guarantor info — not required individually
                b.Property(x => x.GuarantorFullName).HasMaxLength(200);
                b.Property(x => x.GuarantorPhoneNumber).HasMaxLength(50);
                b.Property(x => x.GuarantorAddress).HasMaxLength(500);
                b.Property(x => x.GuarantorNationalIdentifier).HasMaxLength(50);

                // Creditor and place info
                b.Property(x => x.CreditorName).HasMaxLength(200);
                b.Property(x => x.IssuePlace).HasMaxLength(200);
                b.Property(x => x.CourtPlace).HasMaxLength(200);

                // 1-to-1 Relationship unique constraint on plan
                b.HasIndex(x => x.InstallmentPlanId).IsUnique();

                // In a one-to-one, EF Core cannot infer which side holds the key, so the generic
                // HasForeignKey names the parameters entity explicitly, matching the plan-side
                // declaration.
                b.HasOne(x => x.InstallmentPlan)
                 .WithOne(x => x.InstallmentPromissoryNoteParameters)
                 .HasForeignKey<InstallmentPromissoryNoteParametersEntity>(x => x.InstallmentPlanId)
                 .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InstallmentEntity>(b =>
            {
                b.Defaults<InstallmentEntity, Guid>();
                // CustomerId and InstallmentPlanId are optional, so an installment can exist
                // without a plan; the cascade below affects only installments that reference one.
                b.Property(x => x.CustomerId).IsRequired(false);
                b.Property(x => x.DocumentNumber).IsRequired().HasMaxLength(20);
                // Numbers are capped at 20 characters and unique across the whole table, not per
                // plan: two installments numbered "A-1" under different plans fail on save.
                b.HasIndex(x => x.DocumentNumber).IsUnique();
                b.Property(x => x.InstallmentPlanId).IsRequired(false);
                b.Property(x => x.OrderNumber).IsRequired();
                b.Property(x => x.DueDate).IsRequired();
                b.Property(x => x.Amount).IsRequired();
                b.Property(x => x.PaidAmount).IsRequired();
                b.Property(x => x.InstallmentStatus).IsRequired().HasMaxLength(50);
                b.Property(x => x.Notes).HasMaxLength(500);

                b.HasOne(x => x.InstallmentPlan)
                 .WithMany(x => x.Installments)
                 .HasForeignKey(x => x.InstallmentPlanId)
                 .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
