/*
 * Customer repository that blocks deletes while other records still reference the customer, and
 * runs customer detail queries through a shared SQL script. DeleteAsync first runs OnBeforeDelete,
 * which checks the case, customer and stock transaction repositories in turn. The three read
 * methods all start from CustomerListQuery. Services come from HostManager when they are needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

public class EfCustomerRepository
    : ZalnoRenRepository<CustomerEntity, Guid>, ICustomerRepository
{
    /// <summary>
    /// Resolved from HostManager on every access; the instance is not cached in a field.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    /// <summary>
    /// Each repository instance gets a new CustomersDbContext from the factory.
    /// </summary>
    public EfCustomerRepository() =>
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());


    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        var isUsedInCase = await HostManager
            .GetRequiredService<ICaseTransactionRepository>()
            .AnyAsync(x => x.CustomerId == id);

        // If a lookup fails, its error is returned with false data, so a failed check stops the
        // delete rather than counting as "not used".
        if (!isUsedInCase.TryGetData(out var _isUsedInCase)) return isUsedInCase.FromResult(false);

        var isUsedInCustomer = await HostManager
            .GetRequiredService<ICustomerTransactionRepository>()
            .AnyAsync(x => x.CustomerId == id);

        if (!isUsedInCustomer.TryGetData(out var _isUsedInCustomer)) return isUsedInCustomer.FromResult(false);

        var isUsedStockTransaction = await HostManager
            .GetRequiredService<IStockTransactionRepository>()
            .AnyAsync(x => x.CustomerId == id);

        if (!isUsedStockTransaction.TryGetData(out var _isUsedStockTransaction))
            return isUsedStockTransaction.FromResult(false);

        // A reference in any one of the three sources blocks deletion with the localized message.
        if (_isUsedInCase ||
            _isUsedInCustomer ||
            _isUsedStockTransaction)
            return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"]);

        return ServiceResponseBuilder.Success(true);
    }


    public override async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        var onBeforeDelete = await OnBeforeDelete(id);

        // Unless the pre-delete check succeeds, nothing is deleted and the check's response is
        // passed back.
        if (!onBeforeDelete.TryGetData())
            return onBeforeDelete.FromResult(false);

        return await base.DeleteAsync(id, autoSave);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // The request's filters go to ExecuteSql together with the script.
        var dataResponse = await ExecuteSql<ListOfCustomer>(
            SqlScripts.CustomerListQuery, dataSourceRequest.Filters);

        // Clearing keeps ToDataSourceResultAsync from applying the same filters a second time to
        // the rows. It runs even when the query failed, and it changes the caller's request
        // object.
        dataSourceRequest.Filters.Clear();
        if (!dataResponse.IsSuccess) return dataResponse.FromResult<DataSourceResult>(null);

        var serviceResponse = dataResponse;
        var result = await dataResponse.Data.ToDataSourceResultAsync(dataSourceRequest);
        return serviceResponse.FromResult(result);
    }

    public async Task<ServiceResponse<ListOfCustomer>> GetDetailByIdAsync(Guid id)
    {
        // This filter only works if the script gives the customer table the alias c. When no row
        // matches, the data is null.
        var dataResponse = await ExecuteSql<ListOfCustomer>(
            SqlScripts.CustomerListQuery + " WHERE c.Id = {0}", id);

        return dataResponse.FromResult(dataResponse.Data?.FirstOrDefault());
    }

    public async Task<ServiceResponse<List<ListOfCustomer>>> GetDetailListAsync()
    {
        // Returns every row with no filtering or paging.
        return await ExecuteSql<ListOfCustomer>(SqlScripts.CustomerListQuery);
    }
}
