using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductGroups;

/// <summary>
/// Application service for ProductGroup operations.
/// </summary>
public class ProductGroupAppService : ListBaseAppService<CreateProductGroupInput, UpdateProductGroupInput, ProductGroupDto>, IProductGroupAppService
{
    #region Declarations

    /// <summary>
    /// Held beside the base class reference for group-specific repository members; all list
    /// behaviour comes from the base.
    /// </summary>
    private readonly IProductGroupRepository repository;

    #endregion

    #region ctor

    /// <summary>
    /// Initializes a new instance of the ProductGroupAppService class.
    /// </summary>
    /// <param name="repository">Repository for ProductGroup operations.</param>
    public ProductGroupAppService(IProductGroupRepository repository) : base(repository)
    {
        this.repository = repository;
    }

    #endregion
}
