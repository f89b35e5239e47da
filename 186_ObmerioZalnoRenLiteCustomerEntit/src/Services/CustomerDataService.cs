/*
 * Manages customer records through an Entity Framework Core context that the constructor creates
 * from a factory. Deleting a customer first checks the case, customer and stock transaction
 * services for any row that references the customer's id. The customer is removed only when all
 * three lookups succeed and find no match. Customer lists come from a shared SQL script. The
 * Telerik overload passes the request's filters into that SQL and then applies the rest of the
 * request to the returned rows.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Services;

public class CustomerDataService : ZalnoRenDataService<CustomerEntity, int>, ICustomerDataService
{
    /// <summary>
    /// The script service is resolved again on every access, not cached.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public CustomerDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    /// <summary>
    /// The lookups run one after another, and the first failed lookup's response is returned with
    /// false. Any reference found gives a localized failure instead.
    /// </summary>
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(int id)
    {
        var responseCase =
            await HostManager.GetRequiredService<ICaseTransactionDataService>().AnyAsync(x => x.CustomerId == id);

        if (!responseCase.TryGetData(out var isUsedInCase))
        {
            return ServiceResponseBuilder.FromResult(responseCase, false);
        }

        var responseCustomer = await HostManager.GetRequiredService<ICustomerTransactionDataService>()
            .AnyAsync(x => x.CustomerId == id);

        if (!responseCustomer.TryGetData(out var isUsedInCustomer))
        {
            return ServiceResponseBuilder.FromResult(responseCustomer, false);
        }

        var responseStock = await HostManager.GetRequiredService<IStockTransactionDataService>()
            .AnyAsync(x => x.CustomerId == id);

        if (!responseStock.TryGetData(out var isUsedInStock))
        {
            return ServiceResponseBuilder.FromResult(responseStock, false);
        }

        if (isUsedInCase || isUsedInCustomer || isUsedInStock)
        {
            return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"]);
        }

        return ServiceResponseBuilder.Success(true);
    }

    /// <summary>
    /// The base delete runs only when OnBeforeDelete returns data true. Otherwise its failure is
    /// passed back unchanged.
    /// </summary>
    public override async Task<ServiceResponse<bool>> DeleteAsync(int id, bool autoSave = true)
    {
        var response = await OnBeforeDelete(id);

        if (!response.TryGetData())
        {
            return ServiceResponseBuilder.FromResult(response, false);
        }

        return await base.DeleteAsync(id, autoSave);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // The filters are applied here by the SQL query.
        var dataResponse = await ExecuteSql<ListOfCustomer>(SqlScripts.CustomerListQuery, dataSourceRequest.Filters);

        // The filters are cleared so that ToDataSourceResultAsync does not apply them a second
        // time. It then handles only sorting, paging and grouping.
        dataSourceRequest.Filters.Clear();

        if (!dataResponse.IsSuccess)
        {
            // Bir hata olmuş.
            return ServiceResponseBuilder.FromResult<DataSourceResult>(dataResponse, null);
        }
        
        var toDataSourceResult = await dataResponse.Data.ToDataSourceResultAsync(dataSourceRequest);
        return ServiceResponseBuilder.FromResult(dataResponse, toDataSourceResult);
    }

    /// <summary>
    /// This overload applies no filters and returns every row the script yields.
    /// </summary>
    public async Task<ServiceResponse<List<ListOfCustomer>>> GetDetailListAsync()
    {
        return await ExecuteSql<ListOfCustomer>(SqlScripts.CustomerListQuery);
    }
}
