/*
 * Reads the log rows for an e-invoice record. Each query uses its own context from the factory,
 * which is disposed once the list has loaded.
 */
using Obmerio.Core.Common;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

public class EfEInvoiceRecordLogRepository
    : ZalnoRenRepository<EInvoiceRecordLog, Guid>, IEInvoiceRecordLogRepository
{
	private IGenericDbContextFactory<EInvoiceDbContext> ContextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<EInvoiceDbContext>>();

	public EfEInvoiceRecordLogRepository()
	{
		SetDbContext(ContextFactory.CreateDbContext());
	}

	public async Task<IReadOnlyList<EInvoiceRecordLog>> GetListByEInvoiceRecordIdAsync(Guid eInvoiceRecordId)
	{
		await using var context = ContextFactory.CreateDbContext();
		// Rows come newest first by CreatedAt, with descending Id breaking ties so the order is
		// stable; an unknown record id gives an empty list.
		return await context.Set<EInvoiceRecordLog>()
			.Where(x => x.EInvoiceRecordId == eInvoiceRecordId)
			.OrderByDescending(x => x.CreatedAt)
			.ThenByDescending(x => x.Id)
			.ToListAsync();
	}
}
