/*
 * Registers the bank Entity Framework Core repositories and the bank seed service with an Autofac
 * container. Each repository is exposed three ways: as its generic IRepository<TEntity, Guid>, as
 * its bank-specific interface, and as a named IListBaseRepository keyed by its class name. This
 * lets callers resolve a repository by contract or look it up by string. Every registration is
 * InstancePerDependency, so each resolution creates a new instance.
 */
using Autofac;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;
using System;
using Module = Autofac.Module;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;

public class BankEntityFrameworkCoreModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		#region Repositories

		#region Bank

		// The key for the named registration comes from nameof, so renaming the class also changes
		// the string that named lookups must pass.
		builder.RegisterType<EfBankRepository>()
			.As<IRepository<BankEntity, Guid>>()
			.As<IBankRepository>()

			.Named<IListBaseRepository>(nameof(EfBankRepository))
			.InstancePerDependency();

		#endregion Bank

		#region BankBranch

		builder.RegisterType<EfBankBranchRepository>()
			.As<IRepository<BankBranchEntity, Guid>>()
			.As<IBankBranchRepository>()
			.Named<IListBaseRepository>(nameof(EfBankBranchRepository))
			.InstancePerDependency();

		#endregion BankBranch

		#region BankAccount

		builder.RegisterType<EfBankAccountRepository>()
			.As<IRepository<BankAccountEntity, Guid>>()
			.As<IBankAccountRepository>()
			.Named<IListBaseRepository>(nameof(EfBankAccountRepository))
			.InstancePerDependency();

		#endregion BankAccount

		#region BankTransaction

		builder.RegisterType<EfBankTransactionRepository>()
			.As<IRepository<BankTransactionEntity, Guid>>()
			.As<IBankTransactionRepository>()
			.Named<IListBaseRepository>(nameof(EfBankTransactionRepository))
			.InstancePerDependency();

		#endregion BankTransaction

		#region BankTransfer

		builder.RegisterType<EfBankTransferRepository>()
			.As<IRepository<BankTransferEntity, Guid>>()
			.As<IBankTransferRepository>()
			.Named<IListBaseRepository>(nameof(EfBankTransferRepository))
			.InstancePerDependency();

		#endregion BankTransfer

		#endregion Repositories

		#region Seed

		// The unnamed IModuleSeedService registration puts this service in any
		// IEnumerable<IModuleSeedService> resolved from the container. The named registration lets
		// callers also fetch it on its own by class name.
		builder.RegisterType<BankSeedService>()
			.As<IModuleSeedService>()
			.Named<IModuleSeedService>(nameof(BankSeedService))
			.InstancePerDependency();
		#endregion Seed
	}
}
