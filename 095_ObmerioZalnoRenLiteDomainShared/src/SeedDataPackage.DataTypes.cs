/*
 * Data type keys of a seed package, each a string constant whose value is its own name through
 * nameof. Renaming a constant therefore also changes the key and the entry it selects; Products,
 * for example, is the key for the Products.json entry that ProductSeedValidation reads.
 */
namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// The seed data type keys a package can supply; each names its "{key}.json" entry.
/// </summary>
public sealed partial record SeedDataPackage
{
    public const string OrganizationInfo = nameof(OrganizationInfo);
    public const string Users = nameof(Users);
    public const string UserPermissions = nameof(UserPermissions);
    public const string CaseDefinitions = nameof(CaseDefinitions);
    public const string CaseTransactionGroups = nameof(CaseTransactionGroups);
    public const string FileGroups = nameof(FileGroups);
    public const string Warehouse = nameof(Warehouse);
    public const string Customers = nameof(Customers);
    public const string CustomerGroups = nameof(CustomerGroups);
    public const string ProductGroups = nameof(ProductGroups);
    public const string ProductBrands = nameof(ProductBrands);
    public const string Products = nameof(Products);
    public const string ReportTemplates = nameof(ReportTemplates);
}
