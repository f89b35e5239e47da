/*
 * Application service for customer transactions, built on a generic base service that receives the
 * same repository. It adds two operations. One deletes a record with its details only after
 * loading it. The other runs a Telerik data source query in the repository and converts the
 * returned rows to DTOs before passing the response back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerTransactions;

public class CustomerTransactionAppService : CustomerTransactionAppService<CreateCustomerTransactionInput,UpdateCustomerTransactionInput,CustomerTransactionDto>, ICustomerTransactionAppService
{
  /// <summary>
  /// Kept here as well as passed to the base so the added methods can call repository members
  /// directly.
  /// </summary>
  private readonly ICustomerTransactionRepository customerTransactionRepository;
  public CustomerTransactionAppService(ICustomerTransactionRepository customerTransactionRepository):base(customerTransactionRepository)
  {
     this.customerTransactionRepository = customerTransactionRepository;
  }

  public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id)
  {
        var entityResponse = await customerTransactionRepository.GetByIdAsync(id);
        // A failed lookup and a null entity both return false with the "RecordNotFound" message,
        // so the repository delete runs only on an entity that was actually loaded.
        if (!entityResponse.TryEnsureSuccess(out var entity) || entity is null)
            return new ServiceResponse<bool>(false, "RecordNotFound");
        return await customerTransactionRepository.DeleteWithDetailsAsync(entity);
    }



    public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetDetailListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var getResponse = await customerTransactionRepository.GetDetailListAsync(dataSourceRequest);

        if (getResponse.Data is not null)
        {
            // Cast throws if any row is not a ListOfCustomerTransaction. ToList stores the mapped
            // DTOs in place of the raw rows, so the same response object is changed and returned.
            // A null Data passes through untouched.
            getResponse.Data.Data = getResponse.Data.Data.Cast<ListOfCustomerTransaction>().Select(e => e.EntityToModel(new CustomerTransactionDto())).ToList();
        }


        return getResponse;
    }
}
