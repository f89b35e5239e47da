using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

/// <summary>
/// Read-only product movements (stock transaction lines); null filters are left unapplied.
/// </summary>
public interface IProductTransactionRepository : IBaseRepository
{
    Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, Guid? productId);

    Task<ServiceResponse<List<ListOfProductTransaction>>> GetAllAsync();
}
