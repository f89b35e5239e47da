/*
 * Maps the five bank entity types to tables through DbSets and configures the model in one
 * extension method. Each entity first gets the shared Defaults<TEntity, Guid> setup. Its own
 * string lengths, unique indexes, decimal precision and foreign keys are applied after that.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;

public class BanksDbContext : DbContext
{
	// Master DbSets
	public DbSet<BankEntity> Banks { get; set; }
	public DbSet<BankBranchEntity> BankBranches { get; set; }
	public DbSet<BankAccountEntity> BankAccounts { get; set; }

	// Transaction DbSets
	public DbSet<BankTransactionEntity> BankTransactions { get; set; }
	public DbSet<BankTransferEntity> BankTransfers { get; set; }

	public BanksDbContext(DbContextOptions options)
		: base(options)
	{
	}

	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		// The base call runs before the bank configuration, so the settings applied below are
		// added on top of it.
		base.OnModelCreating(modelBuilder);

		modelBuilder.ConfigureBank();
	}
}

public static class ZalnoRenDbContextModelBuilderExtensions
{
	public static void ConfigureBank(
		this ModelBuilder builder)
	{
	
		builder.Entity<BankEntity>(b =>
		{
			b.Defaults<BankEntity, Guid>();
			b.Property(p => p.BankStatu)
				.HasMaxLength(20);

			b.HasIndex(p => p.Code)
				.IsUnique();

			b.HasIndex(p => p.Name)
				.IsUnique();
		});

		builder.Entity<BankBranchEntity>(b =>
		{
			b.Defaults<BankBranchEntity, Guid>();
			b.Property(p => p.BankBranchStatu)
				.HasMaxLength(20);

			// Uniqueness is per bank: two branches may share a Code, but only under different
			// BankId values.
			b.HasIndex(p => new { p.BankId, p.Code })
				.IsUnique();

			b.HasIndex(p => new { p.BankId, p.Name })
				.IsUnique();

			// The relationship has no navigation properties and is defined only by the foreign
			// key. Deleting a bank row cascades to delete its branch rows in the database.
			b.HasOne<BankEntity>()
				.WithMany()
				.HasForeignKey(p => p.BankId)
				.OnDelete(DeleteBehavior.Cascade);
		});

		builder.Entity<BankAccountEntity>(b =>
		{
			b.Defaults<BankAccountEntity, Guid>();
			b.Property(p => p.BankAccountStatu)
				.HasMaxLength(20);

			b.HasIndex(p => p.AccountCode)
				.IsUnique();

			b.HasIndex(p => p.IBAN)
				.IsUnique();

			// Precision (18, 4) allows 14 digits before the decimal point and 4 after, for example
			// 12345678901234.5678.
			b.Property(p => p.OpeningBalance)
				.HasPrecision(18, 4);

			// No OnDelete is set here, so EF Core's convention applies. That convention depends on
			// whether BankBranchId is nullable.
			b.HasOne<BankBranchEntity>()
				.WithMany()
				.HasForeignKey(p => p.BankBranchId);
		});

		builder.Entity<BankTransactionEntity>(b =>
		{
			b.Defaults<BankTransactionEntity, Guid>();
			b.HasIndex(p => p.TransactionNo)
				.IsUnique();

			b.Property(p => p.Amount)
				.HasPrecision(18, 4);

			// Exchange rates keep 6 fractional digits, leaving 12 integer digits within precision
			// 18.
			b.Property(p => p.ExchangeRate)
				.HasPrecision(18, 6);

			b.Property(p => p.LocalAmount)
				.HasPrecision(18, 4);

			b.Property(p => p.GrossAmount)
				.HasPrecision(18, 4);

			b.Property(p => p.CommissionAmount)
				.HasPrecision(18, 4);

			b.Property(p => p.NetAmount)
				.HasPrecision(18, 4);

			b.Property(p => p.ReconciliationStatusCode)
				.HasMaxLength(50);

			b.Property(p => p.StatementReferenceNo)
				.HasMaxLength(100);
		});

		builder.Entity<BankTransferEntity>(b =>
		{
			b.Defaults<BankTransferEntity, Guid>();
			b.HasIndex(p => p.TransferNo)
				.IsUnique();

			b.Property(p => p.Amount)
				.HasPrecision(18, 4);

			b.Property(p => p.ExchangeRate)
				.HasPrecision(18, 6);
		});
	}
}
