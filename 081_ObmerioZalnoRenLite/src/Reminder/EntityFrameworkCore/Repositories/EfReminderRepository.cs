/*
 * Stores reminder entities and keeps a linked stock transaction's shipment date and remark in step
 * with each reminder. Adds and updates first go through the base repository, then copy the
 * reminder's date and remark onto the transaction it points to. Date-filtered lists query the
 * reminder set directly, while the detail list runs a SQL script and applies the grid request to
 * its rows. Other services are resolved from HostManager when needed.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Repositories;
public class EfReminderRepository : ZalnoRenRepository<ReminderEntity, Guid>, IReminderRepository
{
    /// <summary>
    /// Resolved from HostManager on every access, not cached in a field.
    /// </summary>
    ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
    IStockTransactionRepository EfStockTransactionRepository => HostManager.GetRequiredService<IStockTransactionRepository>();
    public EfReminderRepository()
    {
        // Each repository instance creates its own reminders DbContext from the factory.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<RemindersDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<List<ReminderEntity>>> GetTodayListAsync()
    {
        // Equality with DateTime.Today only matches reminders whose stored time part is midnight.
        return await GetListAsync(r => r.RemindingDate == DateTime.Today);
    }

    public async Task<ServiceResponse<List<ReminderEntity>>> GetThisWeekListAsync()
    {
        // Has a lower bound only: every reminder from the Monday StartOfWeek returns onward is
        // included, future weeks too.
        return await GetListAsync(r => r.RemindingDate >= DateTime.Today.StartOfWeek(DayOfWeek.Monday));
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // On failure, the error is passed on with null data.
        var listResponse = await ExecuteSql<ListOfReminder>(SqlScripts.ReminderListQuery);
        if (!listResponse.IsSuccess) return ServiceResponseBuilder.FromResult<DataSourceResult>(listResponse, null);

        var responseResult = listResponse;
        // Filtering, sorting and paging from the request are applied to the rows the script
        // returned.
        var dataSourceResult = await listResponse.Data.ToDataSourceResultAsync(dataSourceRequest);
        
        return ServiceResponseBuilder.FromResult(responseResult, dataSourceResult);
    }

    public override async Task<ServiceResponse<ReminderEntity>> AddAsync(ReminderEntity entity, bool autoSave = true)
    {
        try
        {
            var addResponse = await base.AddAsync(entity, autoSave);
            // The reminder is only synced after the base add hands back a saved entity.
            if (!addResponse.TryGetData(out var savedEntity)) return addResponse;


            var response = await SyncInvoiceShipmentFieldsAsync(savedEntity);
            // The base add has already run, so a failed sync returns its error next to the saved
            // reminder.
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult(response, savedEntity);

            return ServiceResponseBuilder.FromResult(savedEntity);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<ReminderEntity>(ex);
        }
    }

    public override async Task<ServiceResponse<ReminderEntity>> UpdateAsync(Guid id, ReminderEntity entity, bool autoSave = true)
    {
        try
        {
            var updateResponse = await base.UpdateAsync(id, entity, autoSave);
            if (!updateResponse.TryGetData(out var updatedEntity)) return updateResponse;


            var response = await SyncInvoiceShipmentFieldsAsync(updatedEntity);
            // As in AddAsync, a failed sync does not undo the base update.
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult(response, updatedEntity);

            return ServiceResponseBuilder.FromResult(updatedEntity);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<ReminderEntity>(ex);
        }
    }

    async Task<ServiceResponse> SyncInvoiceShipmentFieldsAsync(ReminderEntity reminder)
    {
        // A null reminder or one without a transaction id counts as success with nothing to sync.
        if (reminder?.TransactionId is not Guid transactionId)
        {
            return ServiceResponseBuilder.FromResult();
        }

        var transactionResponse = await EfStockTransactionRepository.FirstOrDefaultAsync(i => i.Id == reminder.TransactionId.Value);
        if (!transactionResponse.TryGetData(out var transaction))
        {
            return ServiceResponseBuilder.FromResult(transactionResponse);
        }

        // A missing transaction is not an error; the sync is skipped.
        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult();
        }

        // The reminder's date becomes the shipment date, e.g. a reminder due on the 10th sets
        // shipment to the 10th.
        transaction.ShipmentDate = reminder.RemindingDate;
        transaction.ShipmentRemark = reminder.Remark;

        var updateResponse = await EfStockTransactionRepository.UpdateAsync(transaction.Id, transaction);
        if (!updateResponse.TryGetData())
        {
            return ServiceResponseBuilder.FromResult(updateResponse);
        }

        return ServiceResponseBuilder.FromResult();
    }
}
