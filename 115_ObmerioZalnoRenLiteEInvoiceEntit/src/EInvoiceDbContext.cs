/*
 * Entity Framework Core context exposing the number definitions, invoice records and record logs;
 * all table, column and index mapping is left to ConfigureEInvoice once the base model is built.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using System.Diagnostics.CodeAnalysis;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;

public class EInvoiceDbContext : DbContext
{
	public DbSet<EInvoiceDocumentNumberDefinition> EInvoiceDocumentNumberDefinitions { get; set; }

	public DbSet<EInvoiceRecord> EInvoiceRecords { get; set; }

	public DbSet<EInvoiceRecordLog> EInvoiceRecordLogs { get; set; }

	public EInvoiceDbContext([NotNull] DbContextOptions options) : base(options)
	{
	}

	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		base.OnModelCreating(modelBuilder);
		modelBuilder.ConfigureEInvoice();
	}
}
