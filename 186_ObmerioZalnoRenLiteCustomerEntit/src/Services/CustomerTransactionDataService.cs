/*
 * Deletes customer transactions together with the records their ReceiptId links them to, and lists
 * customer transactions through a SQL query. A ReceiptId that starts with "Fatura" or "Kasa" and
 * ends in a positive integer is followed to an invoice or a case transaction. Invoice deletion is
 * handed to the invoice service. A case transaction is checked for its own invoice link before it
 * is deleted. Listing runs the shared list query through ExecuteSql, and the grid overload then
 * shapes the rows in memory with Telerik's ToDataSourceResultAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Telerik.DataSource.Extensions;
using Obmerio.Core.Common;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Services;

/// <summary>
/// Data service for CustomerTransactionEntity entities.
/// </summary>
public class CustomerTransactionDataService : ZalnoRenDataService<CustomerTransactionEntity, int>, ICustomerTransactionDataService
{
    /// <summary>
    /// Expression-bodied, so each access resolves the service from HostManager again instead of
    /// caching it.
    /// </summary>
    private IInvoiceDataService _invoiceDataService => HostManager.GetRequiredService<IInvoiceDataService>();
    private ICaseTransactionDataService _caseTransactionDataService => HostManager.GetRequiredService<ICaseTransactionDataService>();
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
    public CustomerTransactionDataService()
    {
        // One context is created per service instance and used by every query and delete this
        // class issues.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CustomerTransactionEntity customerTransaction)
    {
        try
        {
            // The prefix match ignores case, so "fatura42" yields invoiceId 42. The whole delete
            // then goes to the invoice service, and this method deletes no customer transaction
            // itself. "Fatura0" and "FaturaX" fall through to the later checks.
            if (!string.IsNullOrWhiteSpace(customerTransaction.ReceiptId) &&
                customerTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) &&
                int.TryParse(customerTransaction.ReceiptId["Fatura".Length..], out var invoiceId) &&
                invoiceId > 0)
            {
                return await _invoiceDataService.DeleteWithDetailsAsync(invoiceId);
            }

            if (!string.IsNullOrWhiteSpace(customerTransaction.ReceiptId) &&
                customerTransaction.ReceiptId.StartsWith("Kasa", StringComparison.OrdinalIgnoreCase) &&
                int.TryParse(customerTransaction.ReceiptId["Kasa".Length..], out var caseTransactionId) &&
                caseTransactionId > 0)
            {
                // For "Kasa7", case transaction 7 is loaded first to see whether it is itself tied
                // to an invoice.
                var linkedCaseTransactionResult = await _caseTransactionDataService.GetByIdAsync(caseTransactionId);
                if (!linkedCaseTransactionResult.TryGetData(out var linkedCaseTransaction))
                {
                    // When the lookup fails, false is returned with the lookup's response carried
                    // over, and nothing is deleted.
                    return ServiceResponseBuilder.FromResult<bool>(linkedCaseTransactionResult, false);
                }

                if (linkedCaseTransaction != null &&
                    !string.IsNullOrWhiteSpace(linkedCaseTransaction.ReceiptId) &&
                    linkedCaseTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) &&
                    int.TryParse(linkedCaseTransaction.ReceiptId["Fatura".Length..], out var invoiceIdFromCase) &&
                    invoiceIdFromCase > 0)
                {
                    return await _invoiceDataService.DeleteWithDetailsAsync(invoiceIdFromCase);
                }

                // The case transaction is deleted before the customer transaction. If its result
                // yields no data, the customer transaction is left in place.
                var deleteCaseResult = await _caseTransactionDataService.DeleteAsync(caseTransactionId);
                if (!deleteCaseResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleteCaseResult, false);
                }

                return await DeleteAsync(customerTransaction.Id);
            }

            // This covers a null or blank ReceiptId, another prefix, a non-numeric suffix and a
            // non-positive id, and it deletes only this row.
            return await DeleteAsync(customerTransaction.Id);
        }
        catch (Exception ex)
        {
            // Exceptions become a failed response instead of propagating to the caller.
            return ServiceResponseBuilder.FromException<bool>(ex);
        }
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // The request's filters are applied in SQL. Clearing them afterwards keeps
        // ToDataSourceResultAsync from filtering a second time, and it also changes the caller's
        // request object.
        var result = await ExecuteSql<ListOfCustomerTransaction>(SqlScripts.CustomerTransactionListQuery, dataSourceRequest.Filters, Array.Empty<object>());
        dataSourceRequest.Filters.Clear();

        if (!result.TryGetData(out List<ListOfCustomerTransaction>? data))
        {
            return ServiceResponseBuilder.FromResult<DataSourceResult>(result, default);
        }

        var serviceResponse = result;
        // Sorting, paging and grouping from the request are applied in memory to the full filtered
        // list.
        DataSourceResult dsResult = await data!.ToDataSourceResultAsync(dataSourceRequest);

        return ServiceResponseBuilder.FromResult<DataSourceResult>(serviceResponse, dsResult);
    }

    public async Task<ServiceResponse<List<ListOfCustomerTransaction>>> GetDetailListAsync()
    {
        // Unlike the grid overload, this one applies no filters, and on failure it returns an
        // empty list with the query's response status instead of null.
        var result = await ExecuteSql<ListOfCustomerTransaction>(SqlScripts.CustomerTransactionListQuery, Array.Empty<object>());

        return result.TryGetData(out List<ListOfCustomerTransaction>? data)
            ? ServiceResponseBuilder.FromResult(result, data!)
            : ServiceResponseBuilder.FromResult(result, new List<ListOfCustomerTransaction>());
    }
}
