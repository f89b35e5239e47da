namespace Obmerio.ZalnoRen.Lite.Product.Wpf;

/// <summary>
/// Names of the localized strings the product screens look up; only the names are used (nameof).
/// </summary>
public static class ResourceKeys
{
    public const string SaveFailedMessage = nameof(SaveFailedMessage);
    public const string ProductBrand_BrandName_UniqueValidation = nameof(ProductBrand_BrandName_UniqueValidation);
    public const string ProductGroup_GroupName_UniqueValidation = nameof(ProductGroup_GroupName_UniqueValidation);
}

/// <summary>
/// Names of the localized dialog titles of the product screens; only the names are used (nameof).
/// </summary>
public static class ViewModelTypeResourceKeys
{
    public const string ProductBrand_AddNewTitle = nameof(ProductBrand_AddNewTitle);
    public const string ProductBrand_EditTitle = nameof(ProductBrand_EditTitle);
    public const string ProductBrand_DuplicateTitle = nameof(ProductBrand_DuplicateTitle);
    public const string ProductGroup_AddNewTitle = nameof(ProductGroup_AddNewTitle);
    public const string ProductGroup_EditTitle = nameof(ProductGroup_EditTitle);
    public const string ProductGroup_DuplicateTitle = nameof(ProductGroup_DuplicateTitle);
}
