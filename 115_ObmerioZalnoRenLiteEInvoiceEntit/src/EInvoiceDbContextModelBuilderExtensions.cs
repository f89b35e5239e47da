/*
 * Maps the three e-invoice entities to their tables, gives string columns fixed maximum lengths,
 * and adds the indexes and the relationship the repositories query through. ConfigureEInvoice runs
 * from the context's OnModelCreating after the base model is built.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;

public static class EInvoiceDbContextModelBuilderExtensions
{
    public static void ConfigureEInvoice(this ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<EInvoiceDocumentNumberDefinition>(builder =>
        {
            builder.ToTable("EInvoiceDocumentNumberDefinitions");
            builder.Defaults<EInvoiceDocumentNumberDefinition, Guid>();
            builder.Property(x => x.UserName).HasMaxLength(100);
            builder.Property(x => x.DocumentType).HasMaxLength(64).IsRequired();
            builder.Property(x => x.Prefix).HasMaxLength(3).IsRequired();
            // This index is unique, so each normalized document type has at most one counter row;
            // the number reservation reads that row with SingleOrDefaultAsync, which throws if
            // several rows match.
            builder.HasIndex(x => x.DocumentType).IsUnique();
        });

        modelBuilder.Entity<EInvoiceRecord>(builder =>
        {
            builder.ToTable("EInvoiceRecords");
            builder.Defaults<EInvoiceRecord, Guid>();
            builder.Property(x => x.UserName).HasMaxLength(100);
            builder.Property(x => x.ReceiptType).HasMaxLength(64);
            builder.Property(x => x.DocumentNumber).HasMaxLength(64);
            builder.Property(x => x.InvoiceNumber).HasMaxLength(64);
            builder.Property(x => x.Provider).HasMaxLength(64);
            builder.Property(x => x.DocumentType).HasMaxLength(64);
            builder.Property(x => x.Scenario).HasMaxLength(64);
            builder.Property(x => x.ProfileId).HasMaxLength(64);
            builder.Property(x => x.Status).HasMaxLength(64);
            builder.Property(x => x.Uuid).HasMaxLength(64);
            builder.Property(x => x.EnvelopeId).HasMaxLength(64);
            builder.Property(x => x.Alias).HasMaxLength(256);
            builder.Property(x => x.ErrorCode).HasMaxLength(128);
            // This column has no length limit, unlike the other strings in this entity.
            builder.Property(x => x.RequestXml);
            // At most one record may exist per InvoiceId; Status and Uuid get plain, non-unique
            // indexes for lookups.
            builder.HasIndex(x => x.InvoiceId).IsUnique();
            builder.HasIndex(x => x.Status);
            builder.HasIndex(x => x.Uuid);
        });

        modelBuilder.Entity<EInvoiceRecordLog>(builder =>
        {
            builder.ToTable("EInvoiceRecordLogs");
            builder.Defaults<EInvoiceRecordLog, Guid>();
            builder.Property(x => x.UserName).HasMaxLength(100);
            builder.Property(x => x.OperationType).HasMaxLength(64);
            builder.Property(x => x.StatusBefore).HasMaxLength(64);
            builder.Property(x => x.StatusAfter).HasMaxLength(64);
            builder.Property(x => x.ErrorCode).HasMaxLength(128);
            // The relationship has no navigation property on either side; deleting an
            // EInvoiceRecord also deletes its log rows through the cascade.
            builder.HasOne<EInvoiceRecord>().WithMany().HasForeignKey(x => x.EInvoiceRecordId).OnDelete(DeleteBehavior.Cascade);
            builder.HasIndex(x => x.EInvoiceRecordId);
            builder.HasIndex(x => x.InvoiceId);
            // These indexes back filtering logs by record or invoice and ordering them by
            // CreatedAt.
            builder.HasIndex(x => x.CreatedAt);
        });
    }
}
