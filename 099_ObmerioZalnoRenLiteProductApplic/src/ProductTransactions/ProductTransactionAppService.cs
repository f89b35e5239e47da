using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductTransactions;

/// <summary>
/// Application service for ProductTransaction operations.
/// </summary>
public class ProductTransactionAppService : IProductTransactionAppService, IBaseRepository
{
    #region Declarations

    /// <summary>
    /// Only dependency; every call forwards to or maps from this repository.
    /// </summary>
    private readonly IProductTransactionRepository repository;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ProductTransactionAppService"/> class.
    /// </summary>
    /// <param name="repository">Repository for ProductTransaction operations.</param>
    /// <seealso cref="ProductTransactionAppService"/>
    public ProductTransactionAppService(IProductTransactionRepository repository)
    {
        // Repository is taken as given; a null here surfaces later as a NullReferenceException on
        // first call, not at construction.
        this.repository = repository;
    }

    #endregion

    #region Methods

    /// <summary>
    /// To Get List;
    /// </summary>
    /// <param name="dataSourceRequest"></param>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="productId"></param>
    /// <returns>Returns Service Response</returns>
    public Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, Guid? productId)
        => repository.GetListAsync(dataSourceRequest, startDate, endDate, productId);

    /// <summary>
    /// To Get All
    /// <para>See cref="IBaseRepository"/> </para>
    /// </summary>
    /// <returns>Returns Service Response</returns>
    public async Task<ServiceResponse<List<ProductTransactionDto>>> GetAllAsync()
    {
        // Status fields are copied from the repository response so failures pass through unchanged
        // to the caller.
        var temp = await this.repository.GetAllAsync();
        var result = new ServiceResponse<List<ProductTransactionDto>>
        {
            IsSuccess = temp.IsSuccess,
            Message = temp.Message,
            MessageKey = temp.MessageKey,
            Details = temp.Details,
            Exception = temp.Exception
        };
        // When the repository returns no data, Data stays null rather than an empty list; each
        // entity is mapped onto a new DTO.
        result.Data = temp.Data?.Select(e => e.EntityToModel(new ProductTransactionDto())).ToList();
        return result;
    }

    #endregion
}
