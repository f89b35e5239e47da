using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductBrands;

/// <summary>
/// Application service for ProductBrand operations.
/// </summary>
public class ProductBrandAppService : ListBaseAppService<CreateProductBrandInput, UpdateProductBrandInput, ProductBrandDto>, IProductBrandAppService
{
    #region Declarations

    /// <summary>
    /// Held beside the base class reference for brand-specific repository members; all list
    /// behaviour comes from the base.
    /// </summary>
    private readonly IProductBrandRepository repository;

    #endregion

    #region ctor

    /// <summary>
    /// Initializes a new instance of the ProductBrandAppService class.
    /// </summary>
    /// <param name="repository">Repository for ProductBrand operations.</param>
    public ProductBrandAppService(IProductBrandRepository repository) : base(repository)
    {
        this.repository = repository;
    }

    #endregion
}
