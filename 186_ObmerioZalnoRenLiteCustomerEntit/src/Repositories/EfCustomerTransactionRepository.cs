/*
 * Deletes and lists customer transactions through an Entity Framework Core context built when the
 * repository is constructed. Deletion reads the transaction's ReceiptId prefix to choose a path. A
 * "Fatura" receipt is deleted as an invoice. A "Kasa" receipt leads to a case transaction, which
 * is deleted as an invoice if it points to one, or else removed together with this record. The
 * list methods run a stored SQL script and return all rows, or shape the result with a Telerik
 * data source request.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

public class EfCustomerTransactionRepository : ZalnoRenRepository<CustomerTransactionEntity, Guid>,
    ICustomerTransactionRepository
{
    /// <summary>
    /// These services are resolved from HostManager on every access rather than being held in
    /// fields.
    /// </summary>
    private IInvoiceRepository _invoiceDataService => HostManager.GetRequiredService<IInvoiceRepository>();

    private ICaseTransactionRepository _caseTransactionDataService =>
        HostManager.GetRequiredService<ICaseTransactionRepository>();

    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public EfCustomerTransactionRepository()
    {
        // Each repository instance builds its own CustomersDbContext from the factory.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CustomerTransactionEntity customerTransaction)
    {
        // A receipt such as "Fatura" followed by GUID text matches case-insensitively: the text
        // after the six-letter prefix is parsed, and an empty or unparseable GUID falls through to
        // the next checks.
        try
        {
            // Fatura (Invoice) doğrudan silme
            if (!string.IsNullOrWhiteSpace(customerTransaction.ReceiptId) &&
                customerTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) &&
                Guid.TryParse(customerTransaction.ReceiptId.Substring("Fatura".Length), out var invoiceId) &&
                invoiceId != Guid.Empty)
            {
                // The invoice service's result is returned as is, and this record is not deleted
                // directly on this path.
                var invoiceDeleteResult = await _invoiceDataService.DeleteWithDetailsAsync(invoiceId);
                return invoiceDeleteResult;
            }

            // Kasa (Case transaction) - faturaya bağlı ise faturayı sil, değilse kasa hareketini ve müşteri hareketini sil
            if (!string.IsNullOrWhiteSpace(customerTransaction.ReceiptId) &&
                customerTransaction.ReceiptId.StartsWith("Kasa", StringComparison.OrdinalIgnoreCase) &&
                Guid.TryParse(customerTransaction.ReceiptId.Substring("Kasa".Length), out var caseTransactionId) &&
                caseTransactionId != Guid.Empty)
            {
                var caseTransactionResult =
                    await _caseTransactionDataService.GetByIdAsync(caseTransactionId);
                // If the case transaction lookup fails, its status is carried into a false result
                // and nothing is deleted.
                if (!caseTransactionResult.TryGetData(out var caseTransaction))
                {
                    return ServiceResponseBuilder.FromResult<bool>(caseTransactionResult, false);
                }

                // A case transaction whose own receipt names an invoice hands deletion to the
                // invoice service, just as a direct invoice receipt does.
                if (caseTransaction != null &&
                    !string.IsNullOrWhiteSpace(caseTransaction.ReceiptId) &&
                    caseTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) &&
                    Guid.TryParse(caseTransaction.ReceiptId.Substring("Fatura".Length), out var invoiceIdFromCase) &&
                    invoiceIdFromCase != Guid.Empty)
                {
                    var invoiceDeleteResult =
                        await _invoiceDataService.DeleteWithDetailsAsync(invoiceIdFromCase);
                    return invoiceDeleteResult;
                }
                else
                {
                    // The case transaction is deleted first, and if that fails the customer
                    // transaction is kept.
                    var caseDeleteResult = await _caseTransactionDataService.DeleteAsync(caseTransactionId);
                    if (!caseDeleteResult.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult<bool>(caseDeleteResult, false);
                    }

                    var result = await DeleteAsync(customerTransaction.Id);
                    return result;
                }
            }

            // Receipts with no recognised prefix or valid GUID delete only this record.
            var defaultResult = await DeleteAsync(customerTransaction.Id);
            return defaultResult;
        }
        catch (Exception ex)
        {
            // Exceptions become a failed response instead of propagating to the caller.
            return ServiceResponseBuilder.FromException<bool>(ex);
        }
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // The request's filters are applied inside the SQL script.
        var searchResult =
            await ExecuteSql<ListOfCustomerTransaction>(SqlScripts.CustomerTransactionListQuery,
                dataSourceRequest.Filters);
        // Clearing the filters keeps ToDataSourceResultAsync from applying them a second time, so
        // only paging, sorting and grouping act on the rows; this changes the caller's request
        // object.
        dataSourceRequest.Filters.Clear();
        if (!searchResult.TryGetData(out var data))
        {
            // On failure the status is returned with null data.
            return ServiceResponseBuilder.FromResult<DataSourceResult>(searchResult, null);
        }

        var finalRes = await data.ToDataSourceResultAsync(dataSourceRequest);

        return ServiceResponseBuilder.FromResult(searchResult, finalRes);
    }

    public async Task<ServiceResponse<List<ListOfCustomerTransaction>>> GetDetailListAsync()
    {
        var searchResult =
            await ExecuteSql<ListOfCustomerTransaction>(SqlScripts.CustomerTransactionListQuery);
        // On failure the status is still returned, but with an empty list instead of null.
        return
            searchResult.TryGetData(out var data)
                ? ServiceResponseBuilder.FromResult(searchResult, data)
                : ServiceResponseBuilder.FromResult(searchResult, new List<ListOfCustomerTransaction>());
    }
}
