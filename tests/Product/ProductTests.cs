/*
 * Runs the product application services end to end on SQLite and PostgreSQL through
 * ZalnoRenTestHost. Start loads the customer, stock, primitives and product modules together. Each
 * provider test creates a group and a brand, adds two products, then lists, finds, edits,
 * duplicates and deletes them through IProductAppService. The last steps check that a brand or
 * group still used by a product cannot be deleted. A separate test runs the create input's
 * validator on a blank name.
 */
using Autofac.Core;
using Obmerio.Core.Extensions;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Product;

[Collection("HostManager")]
public class ProductTests
{
    private static ZalnoRenTestHost? Start(string provider)
    {
        // The stock lines a product delete asks about; customers first, as their documents name them.
        IModule[] modules =
        [
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
            new ObmerioPrimitivesModule(), new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(),
            new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule()
        ];
        // ZalnoRenTestHost.Start may return null; ProductJobs then returns without any assertion,
        // while the validator test assumes a SQLite host.
        return ZalnoRenTestHost.Start(provider, modules);
    }

    /// <summary>
    /// Every field but name, barcode, group and brand is fixed, so the two products differ only in
    /// those; the 12.5 sale price sits against a buy price of 10.
    /// </summary>
    private static CreateProductInput NewProduct(string name, string barcode, Guid groupId, Guid brandId) => new()
    {
        ProductName = name, ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = 12.5m, BuyPrice = 10m,
        ProductGroupId = groupId, ProductBrandId = brandId, BarcodeNumber = barcode
    };

    [Fact]
    public Task Products_are_added_listed_found_edited_duplicated_and_deleted_on_sqlite() => ProductJobs("Sqlite");

    [Fact]
    public Task Products_are_added_listed_found_edited_duplicated_and_deleted_on_postgresql() => ProductJobs("Npgsql");

    private static async Task ProductJobs(string provider)
    {
        using var host = Start(provider);
        if (host == null) return;
        await host.AssertMigratedAsync();

        var groups = host.Resolve<IProductGroupAppService>();
        var brands = host.Resolve<IProductBrandAppService>();
        var products = host.Resolve<IProductAppService>();
        // Both products share this group and brand, which the group filter and the final delete
        // checks rely on.
        var group = (await groups.AddAsync(new CreateProductGroupInput { GroupName = "İçecek", IsActive = true })).Data!;
        var brand = (await brands.AddAsync(new CreateProductBrandInput { BrandName = "Acme", IsActive = true })).Data!;
        var cola = (await products.AddAsync(NewProduct("Cola", "8690000000011", group.Id, brand.Id))).Data!;
        var ayran = (await products.AddAsync(NewProduct("Ayran", "8690000000028", group.Id, brand.Id))).Data!;

        // The list screen's request: a group filter, sorted by name, one row a page.
        var request = new DataSourceRequest
        {
            Page = 2, PageSize = 1,
            Filters = [new FilterDescriptor(nameof(ProductDto.ProductGroupId), FilterOperator.IsEqualTo, group.Id)],
            Sorts = [new SortDescriptor(nameof(ProductDto.ProductName), ListSortDirection.Ascending)]
        };
        // With Ayran and Cola sorted by name and one row a page, page 2 holds Cola while Total
        // still counts both matches.
        var page = (await products.GetListAsync(request)).Data!;
        Assert.Equal(2, page.Total);
        Assert.Equal("Cola", Assert.IsType<ProductDto>(Assert.Single(page.Data.Cast<object>())).ProductName);

        var found = (await products.FirstOrDefaultAsync(p => p.BarcodeNumber == "8690000000028")).Data!;
        Assert.Equal(ayran.Id, found.Id);

        // The loaded DTO is mapped onto a fresh update input and only Price1 is changed before
        // saving; the reload confirms that 15 was stored.
        var edit = (await products.GetByIdAsync(cola.Id)).Data!.ToModel(new UpdateProductInput());
        edit.Price1 = 15m;
        Assert.True((await products.UpdateAsync(cola.Id, edit)).IsSuccess);
        Assert.Equal(15m, (await products.GetByIdAsync(cola.Id)).Data!.Price1);

        // As the edit screen duplicates: the loaded record with its key cleared, saved as new.
        var copy = (await products.GetByIdAsync(ayran.Id)).Data!.ToModel(new CreateProductInput());
        // With Id cleared, AddAsync stores a new record; the asserts check that the copy got a
        // different Id but the same name and group.
        copy.Id = default;
        var duplicate = (await products.AddAsync(copy)).Data!;
        Assert.NotEqual(ayran.Id, duplicate.Id);
        Assert.Equal(("Ayran", group.Id), (duplicate.ProductName, duplicate.ProductGroupId!.Value));

        Assert.True((await products.DeleteAsync(cola.Id)).Data);
        // After Cola is deleted, only the original Ayran and its copy remain.
        Assert.Equal(["Ayran", "Ayran"], (await products.GetAllAsync()).Data!.Select(p => p.ProductName));

        // A brand or group still named by a product stays.
        Assert.False((await brands.DeleteAsync(brand.Id)).IsSuccess);
        Assert.False((await groups.DeleteAsync(group.Id)).IsSuccess);
        // The refused brand delete leaves the single brand in place.
        Assert.Equal(1, (await brands.CountAsync()).Data);
    }

    [Fact]
    public async Task A_product_without_a_name_is_refused_by_its_validator()
    {
        using var host = Start("Sqlite")!;
        var input = NewProduct("   ", "8690000000011", Guid.NewGuid(), Guid.NewGuid());
        await input.InitializeAsync();

        await input.ValidateAsync();

        Assert.False(input.IsValid);
        // The indexer returns the errors for one property: the blank name has some, while unit
        // type P has none.
        Assert.NotEmpty(input[nameof(CreateProductInput.ProductName)]);
        Assert.Empty(input[nameof(CreateProductInput.UnitType)]);
    }
}
