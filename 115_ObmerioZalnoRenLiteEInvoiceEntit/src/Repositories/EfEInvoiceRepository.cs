/*
 * Stores e-invoice records through Entity Framework Core, adding lookups by invoice id and by
 * status and guarding updates and deletes. The lookups each open and dispose their own context
 * from the factory, while inherited operations use the context set in the constructor. Before an
 * update or delete, the stored row is read and its status checked, and records in a final status
 * are refused with a localized message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

public class EfEInvoiceRepository : ZalnoRenRepository<EInvoiceRecord, Guid>, IEInvoiceRepository
{
    /// <summary>
    /// Resolved from HostManager on every access, so each use asks the service container again.
    /// </summary>
    private IGenericDbContextFactory<EInvoiceDbContext> ContextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<EInvoiceDbContext>>();

    public EfEInvoiceRepository()
    {
        // Gives the base repository the context that its inherited operations, such as
        // ReadByIdAsync, run against.
        SetDbContext(ContextFactory.CreateDbContext());
    }

    public async Task<EInvoiceRecord> GetByInvoiceIdAsync(Guid invoiceId)
    {
        using var context = ContextFactory.CreateDbContext();

        // Several records can share one invoice id; sorting by Id descending returns the one with
        // the highest Id, or null when none match.
        return await context.Set<EInvoiceRecord>()
            .Where(x => x.InvoiceId == invoiceId)
            .OrderByDescending(x => x.Id)
            .FirstOrDefaultAsync();
    }

    public async Task<IEnumerable<EInvoiceRecord>> GetListByStatusAsync(string status)
    {
        using var context = ContextFactory.CreateDbContext();

        // Returns an empty list when no record has the given status.
        return await context.Set<EInvoiceRecord>()
            .Where(x => x.Status == status)
            .OrderByDescending(x => x.Id)
            .ToListAsync();
    }

    public async Task<EInvoiceRecord> GetLastByInvoiceIdAsync(Guid invoiceId)
    {
        // Same query and result as GetByInvoiceIdAsync.
        return await GetByInvoiceIdAsync(invoiceId);
    }

    public override async Task<ServiceResponse<EInvoiceRecord>> UpdateAsync(
        Guid id,
        EInvoiceRecord entity,
        bool autoSave = true)
    {
        var validationResponse = await ValidateRecordCanBeModifiedAsync(id);
        if (!validationResponse.TryGetData())
        {
            // The validation outcome is passed back with null data, and the base update is not
            // run.
            return ServiceResponseBuilder.FromResult(validationResponse, (EInvoiceRecord)null);
        }

        return await base.UpdateAsync(id, entity, autoSave);
    }

    public override async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        var validationResponse = await ValidateRecordCanBeModifiedAsync(id);
        if (!validationResponse.TryGetData())
        {
            return ServiceResponseBuilder.FromResult<bool>(validationResponse, false);
        }

        return await base.DeleteAsync(id, autoSave);
    }

    private async Task<ServiceResponse<bool>> ValidateRecordCanBeModifiedAsync(Guid id)
    {
        // Reads the stored row: the tracked copy already holds the caller's unsaved changes.
        var recordResponse = await ReadByIdAsync(id);

        if (!recordResponse.TryGetData(out var record))
        {
            // A failed read is passed on as a failure with false data.
            return ServiceResponseBuilder.FromResult<bool>(recordResponse, false);
        }

        if (record == null)
        {
            // A missing record is not blocked here; the base update or delete decides what happens
            // to it.
            return ServiceResponseBuilder.Success(true);
        }

        if (IsCompletedSuccessfulStatus(record.Status))
        {
            return ServiceResponseBuilder.Failure<bool>(
                L["EInvoiceRecord_CompletedSuccessfulRecordCannotBeChangedOrDeleted"]);
        }

        return ServiceResponseBuilder.Success(true);
    }

    private static bool IsCompletedSuccessfulStatus(string status)
    {
        // Matching is ordinal and case-sensitive, so "sent" or a null status does not count as
        // final and the record stays editable.
        return string.Equals(status, "Sent", StringComparison.Ordinal) ||
               string.Equals(status, "Received", StringComparison.Ordinal) ||
               string.Equals(status, "WaitingGib", StringComparison.Ordinal) ||
               string.Equals(status, "Accepted", StringComparison.Ordinal);
    }
}
