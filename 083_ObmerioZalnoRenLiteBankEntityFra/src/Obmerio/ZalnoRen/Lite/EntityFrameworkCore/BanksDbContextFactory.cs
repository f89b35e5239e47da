/*
 * Builds BanksDbContext instances by running a caller-supplied delegate against a fresh options
 * builder. The explicit IRuntimeDbContextFactory member returns the same context typed as a plain
 * DbContext.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class BanksDbContextFactory :
	IGenericDbContextFactory<BanksDbContext>,
	IRuntimeDbContextFactory
{
	private readonly Action<DbContextOptionsBuilder> _configureDbContext;

	public BanksDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
	{
		_configureDbContext = configureDbContext;
	}

	public BanksDbContextFactory()
	{
	}

	public BanksDbContext CreateDbContext()
	{
		var optionsBuilder = new DbContextOptionsBuilder<BanksDbContext>();

		// The delegate runs before Options is read, so the provider and connection settings it
		// adds go into the new context.
		_configureDbContext(optionsBuilder);
		return new BanksDbContext(optionsBuilder.Options);
	}

	DbContext IRuntimeDbContextFactory.CreateDbContext()
	{
		return CreateDbContext();
	}
}
