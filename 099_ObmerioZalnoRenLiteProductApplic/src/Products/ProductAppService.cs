using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Products;

/// <summary>
/// Application service for Product operations.
/// </summary>
public class ProductAppService : ProductAppService<CreateProductInput, UpdateProductInput, ProductDto>, IProductAppService
{
    #region Props
    /// <summary>
    /// Kept alongside the base class copy so the detail-list methods can reach IProductRepository
    /// members beyond the base contract.
    /// </summary>
    private readonly IProductRepository repository;
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the ProductAppService class.
    /// </summary>
    /// <param name="repository">Repository for Product entity.</param>
    public ProductAppService(IProductRepository repository) :base(repository)
    {
        this.repository = repository;
    }
    #endregion
    
    /// <summary>
    /// Gets a detailed list of all Product entities with pagination.
    /// </summary>
    /// <param name="dataSourceRequest">Telerik DataSourceRequest (required).</param>
    /// <returns>Service response with paginated detailed list.</returns>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // Null is rejected before any repository call; other fields of the request are passed
        // through unchecked.
        if (dataSourceRequest is null)
        {
            throw new ArgumentNullException(nameof(dataSourceRequest));
        }

        var temp = await repository.GetDetailListAsync(dataSourceRequest);
        var result = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = temp.IsSuccess,
            Message = temp.Message,
            MessageKey = temp.MessageKey,
            Details = temp.Details,
            Exception = temp.Exception
        };
        // Paged rows arrive untyped, so each is cast to ListOfProduct before mapping; any other
        // row type throws InvalidCastException. Total is the repository's full count, not the page
        // size, e.g. 3 rows shown of Total 120.
        result.Data = temp.Data == null ? null : new DataSourceResult
        {
            Data = temp.Data.Data.Cast<Domain.ReportModels.ListOfProduct>().Select(e => e.EntityToModel(new ProductDto())).ToList(), 
            Total = temp.Data.Total
        };
        return result;
    }

    /// <summary>
    /// Gets a detailed list of all Product entities.
    /// Returns a list of ProductDto with additional computed/display properties.
    /// </summary>
    /// <returns>Service response with detailed list result.</returns>
    public async Task<ServiceResponse<List<ProductDto>>> GetDetailListAsync()
    {
        // Unpaged overload: returns every detail row, so its size grows with the catalogue.
        var temp = await repository.GetDetailListAsync();
        var result = new ServiceResponse<List<ProductDto>>
        {
            IsSuccess = temp.IsSuccess,
            Message = temp.Message,
            MessageKey = temp.MessageKey,
            Details = temp.Details,
            Exception = temp.Exception
        };
        // Null Data from the repository stays null; callers must check IsSuccess and Data
        // separately.
        result.Data = temp.Data?.Select(e => e.EntityToModel(new ProductDto())).ToList();
        return result;
    }
}
