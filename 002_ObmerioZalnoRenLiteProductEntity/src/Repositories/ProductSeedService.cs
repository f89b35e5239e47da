/*
 * Seeds product groups, product brands and products from a seed data package, in that fixed order,
 * so that products can point at parents that are already stored. Each selected kind is read from
 * its own JSON file in the package and compared with what its repository already holds. Each
 * record is then skipped, updated or added one at a time with autoSave, and progress flows through
 * a shared callback that also records the latest update for each resource key. Groups and brands
 * are matched by name, and only their IsActive flag is reconciled. Products are matched by
 * ProductCode, and an existing product can only gain a missing barcode. Product seeding runs all
 * of its consistency checks first and throws before its first write when a parent or a barcode
 * conflicts.
 */
using System.IO;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;

/// <summary>
/// Serves both the package-based and the progress-reporting seed contracts. Every repository and
/// the logger factory come from HostManager at the moment of use, not from constructor injection.
/// </summary>
public class ProductSeedService : IModuleSeedPackageService, IModuleSeedProgressService
{
    private const string DataPackageFileName = "Obmerio.ZalnoRen.Lite.General.Data.zdtx";
    /// <summary>
    /// This list leaves out Products, so the overloads that take no type list seed only groups and
    /// brands.
    /// </summary>
    private static readonly string[] LegacyDataTypes = ["ProductGroups", "ProductBrands"];

    /// <summary>
    /// Case-insensitive property names let the package JSON use any casing for entity properties.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true
    };

    /// <summary>
    /// Both properties are resolved again on every access, so each log call builds a new logger
    /// from the factory.
    /// </summary>
    private ILoggerFactory loggerFactory => HostManager.GetRequiredService<ILoggerFactory>();
    private ILogger logger => loggerFactory.CreateLogger<ProductSeedService>();

    /// <summary>
    /// The three resource keys, in the order SeedCoreAsync seeds them. PackageDataTypes returns
    /// this same list.
    /// </summary>
    public IReadOnlyList<string> DataTypes { get; } = ["ProductGroups", "ProductBrands", "Products"];

    public IReadOnlyList<string> PackageDataTypes => DataTypes;

    public Task SeedAsync()
    {
        return SeedAsync(LegacyDataTypes, null);
    }

    public Task SeedAsync(Action<SeedDataProgress>? progress)
    {
        return SeedAsync(LegacyDataTypes, progress);
    }

    /// <summary>
    /// Hands SeedCoreAsync no package. Only the overload below checks its arguments for null.
    /// </summary>
    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress>? progress)
    {
        return SeedCoreAsync(selectedDataTypes, progress, null);
    }

    /// <summary>
    /// Checking selectedDataTypes, package and package.Files here makes a null argument fail at
    /// once, before any seeding step starts.
    /// </summary>
    public Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage package, Action<SeedDataProgress>? progress)
    {
        ArgumentNullException.ThrowIfNull(selectedDataTypes);
        ArgumentNullException.ThrowIfNull(package);
        ArgumentNullException.ThrowIfNull(package.Files);

        return SeedCoreAsync(selectedDataTypes, progress, package);
    }

    private async Task SeedCoreAsync(
        IReadOnlyCollection<string> selectedDataTypes,
        Action<SeedDataProgress>? progress,
        SeedDataPackage? package)
    {
        // Holds the latest update per resource key for this call only. Keys are compared without
        // regard to case.
        Dictionary<string, SeedDataProgress> latestProgress = new(StringComparer.OrdinalIgnoreCase);
        // A key is seeded when it is selected and no Completed update has been recorded for it
        // during this call.
        bool ShouldSeed(string key) =>
            selectedDataTypes.Contains(key)
            && (!latestProgress.TryGetValue(key, out SeedDataProgress existing)
                || existing.State != SeedDataProgressState.Completed);

        // Every seeding step reports through this wrapper, so latestProgress always matches what
        // the caller's callback has received.
        void ReportProgress(SeedDataProgress update)
        {
            latestProgress[update.ResourceKey] = update;
            progress?.Invoke(update);
        }

        if (ShouldSeed("ProductGroups"))
        {
            await SeedProductGroupsAsync(ReportProgress, package);
        }

        if (ShouldSeed("ProductBrands"))
        {
            await SeedProductBrandsAsync(ReportProgress, package);
        }

        // Products come last because SeedProductsAsync resolves group and brand ids from stored
        // rows. A product whose group or brand is not yet stored makes it throw.
        if (ShouldSeed("Products"))
        {
            IReadOnlyList<ProductSeedDefinition> productSeeds = SeedDataPackageReader.ReadProductSeeds(package);
            await SeedProductsAsync(productSeeds, ReportProgress, package);
        }
    }

    /// <summary>
    /// Reports Processing at 0/0 before reading the file, then ends in Empty, Failed or a per-item
    /// count. If existing groups cannot be loaded, this is logged and reported as Failed, not
    /// thrown, so SeedCoreAsync goes on to brands.
    /// </summary>
    private async Task SeedProductGroupsAsync(Action<SeedDataProgress>? progress, SeedDataPackage package)
    {
        progress?.Invoke(new SeedDataProgress("ProductGroups", 0, 0, SeedDataProgressState.Processing));

        // Throws InvalidDataException when the file is absent, empty, null or not valid JSON. Only
        // GroupName and IsActive of each seed are used.
        List<ProductGroupEntity> seeds = DeserializePackageFile<List<ProductGroupEntity>>(package.Files, "ProductGroups.json", package.FileName);
        if (seeds.Count == 0)
        {
            progress?.Invoke(new SeedDataProgress("ProductGroups", 0, 0, SeedDataProgressState.Empty));
            return;
        }

        int processed = 0;
        progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, SeedDataProgressState.Processing));

        IProductGroupRepository repository = HostManager.GetRequiredService<IProductGroupRepository>();
        ServiceResponse<List<ProductGroupEntity>> response = await repository.GetAllAsync();
        if (!response.IsSuccess || !response.TryGetData(out List<ProductGroupEntity>? existing) || existing == null)
        {
            logger.LogWarning("Product group seed skipped. Existing product groups could not be loaded.");
            progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, SeedDataProgressState.Failed));
            return;
        }

        int added = 0;
        int updated = 0;
        int skipped = 0;
        int failed = 0;
        foreach (ProductGroupEntity seed in seeds)
        {
            // Matching ignores case, so "Tools" in the file matches a stored "tools". The stored
            // name keeps its own casing.
            ProductGroupEntity? matchedGroup = existing.FirstOrDefault(w => string.Equals(w.GroupName, seed.GroupName, StringComparison.OrdinalIgnoreCase));
            if (matchedGroup is not null)
            {
                if (matchedGroup.IsActive == seed.IsActive)
                {
                    skipped++;
                    processed++;
                    progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, SeedDataProgressState.Processing, seed.GroupName));
                    continue;
                }

                matchedGroup.IsActive = seed.IsActive;
                // A failed update only counts as failed, and the loop moves on. The in-memory
                // matchedGroup still carries the seed's IsActive value.
                ServiceResponse<ProductGroupEntity> updatedResponse = await repository.UpdateAsync(matchedGroup.Id, matchedGroup, autoSave: true);
                if (updatedResponse.IsSuccess)
                {
                    updated++;
                }
                else
                {
                    failed++;
                }

                processed++;
                progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, SeedDataProgressState.Processing, seed.GroupName));
                continue;
            }

            ServiceResponse<ProductGroupEntity> createResponse = await repository.AddAsync(new ProductGroupEntity
            {
                GroupName = seed.GroupName,
                IsActive = seed.IsActive
            }, autoSave: true);
            if (createResponse.IsSuccess && createResponse.TryGetData(out ProductGroupEntity? addedGroup) && addedGroup is not null)
            {
                // Adding the new row to existing makes a repeated name later in the same file
                // match it instead of creating a second group. For example, two "Tools" entries
                // with the same IsActive give one add and one skip.
                existing.Add(addedGroup);
                added++;
            }
            else
            {
                failed++;
            }

            processed++;
            progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, SeedDataProgressState.Processing, seed.GroupName));
        }

        // The final state is Completed only when nothing failed. For example, 10 seeds with one
        // failed update end at 10/10 with Failed.
        progress?.Invoke(new SeedDataProgress("ProductGroups", processed, seeds.Count, failed == 0 ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        logger.LogInformation("Product group seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.", added, updated, skipped, failed);
    }

    /// <summary>
    /// Follows the same steps and rules as SeedProductGroupsAsync, matching on BrandName instead of
    /// GroupName.
    /// </summary>
    private async Task SeedProductBrandsAsync(Action<SeedDataProgress>? progress, SeedDataPackage package)
    {
        progress?.Invoke(new SeedDataProgress("ProductBrands", 0, 0, SeedDataProgressState.Processing));

        List<ProductBrandEntity> seeds = DeserializePackageFile<List<ProductBrandEntity>>(package.Files, "ProductBrands.json", package.FileName);
        if (seeds.Count == 0)
        {
            progress?.Invoke(new SeedDataProgress("ProductBrands", 0, 0, SeedDataProgressState.Empty));
            return;
        }

        int processed = 0;
        progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, SeedDataProgressState.Processing));

        IProductBrandRepository repository = HostManager.GetRequiredService<IProductBrandRepository>();
        ServiceResponse<List<ProductBrandEntity>> response = await repository.GetAllAsync();
        if (!response.IsSuccess || !response.TryGetData(out List<ProductBrandEntity>? existing) || existing == null)
        {
            logger.LogWarning("Product brand seed failed. Existing product brands could not be loaded.");
            progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, SeedDataProgressState.Failed));
            return;
        }

        int added = 0;
        int updated = 0;
        int skipped = 0;
        int failed = 0;
        foreach (ProductBrandEntity seed in seeds)
        {
            ProductBrandEntity? matchedBrand = existing.FirstOrDefault(w => string.Equals(w.BrandName, seed.BrandName, StringComparison.OrdinalIgnoreCase));
            if (matchedBrand is not null)
            {
                if (matchedBrand.IsActive == seed.IsActive)
                {
                    skipped++;
                    processed++;
                    progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, SeedDataProgressState.Processing, seed.BrandName));
                    continue;
                }

                matchedBrand.IsActive = seed.IsActive;
                ServiceResponse<ProductBrandEntity> updatedResponse = await repository.UpdateAsync(matchedBrand.Id, matchedBrand, autoSave: true);
                if (updatedResponse.IsSuccess)
                {
                    updated++;
                }
                else
                {
                    failed++;
                }

                processed++;
                progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, SeedDataProgressState.Processing, seed.BrandName));
                continue;
            }

            ServiceResponse<ProductBrandEntity> createResponse = await repository.AddAsync(new ProductBrandEntity
            {
                BrandName = seed.BrandName,
                IsActive = seed.IsActive
            }, autoSave: true);
            if (createResponse.IsSuccess && createResponse.TryGetData(out ProductBrandEntity? addedBrand) && addedBrand is not null)
            {
                // Keeps repeated brand names in the file matched to the row just added, as with
                // groups.
                existing.Add(addedBrand);
                added++;
            }
            else
            {
                failed++;
            }

            processed++;
            progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, SeedDataProgressState.Processing, seed.BrandName));
        }

        progress?.Invoke(new SeedDataProgress("ProductBrands", processed, seeds.Count, failed == 0 ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        logger.LogInformation("Product brand seed completed. Added: {AddedCount}, updated: {UpdatedCount}, skipped: {SkippedCount}, failed: {FailedCount}.", added, updated, skipped, failed);
    }

    /// <summary>
    /// Unlike groups and brands, a load failure here throws instead of reporting Failed. Every
    /// check through the barcode pass runs before the first AddAsync or UpdateAsync. progress is
    /// not null-checked because SeedCoreAsync always passes ReportProgress.
    /// </summary>
    private async Task SeedProductsAsync(
        IReadOnlyList<ProductSeedDefinition> seeds,
        Action<SeedDataProgress> progress,
        SeedDataPackage package)
    {
        int processed = 0;
        // Unlike the other steps, the first report already carries the full seed count.
        progress.Invoke(new SeedDataProgress("Products", processed, seeds.Count, SeedDataProgressState.Processing));

        IProductRepository repository = HostManager.GetRequiredService<IProductRepository>();
        ServiceResponse<List<ProductEntity>> existingResponse = await repository.GetAllAsync();
        if (!existingResponse.IsSuccess
            || !existingResponse.TryGetData(out List<ProductEntity>? existing)
            || existing is null)
        {
            throw new InvalidOperationException($"Existing products could not be loaded for {package.FileName}/Products.json.");
        }

        // seedCodes limits the index below to stored products that some seed refers to.
        HashSet<string> seedCodes = seeds.Select(w => w.ProductCode).ToHashSet(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, ProductEntity> productsByCode = new(StringComparer.OrdinalIgnoreCase);
        // A case-insensitive clash between stored codes that a seed uses, such as "A100" and
        // "a100", throws before any write. Clashes among codes that no seed uses are ignored.
        foreach (ProductEntity? product in existing.Where(product => product.ProductCode is not null && seedCodes.Contains(product.ProductCode)))
        {
            if (!productsByCode.TryAdd(product.ProductCode, product))
            {
                throw new InvalidOperationException($"Ambiguous existing ProductCode in {package.FileName}/Products.json: {product.ProductCode}. No products were written.");
            }
        }

        ServiceResponse<List<ProductGroupEntity>> existingGroupsResponse = await HostManager.GetRequiredService<IProductGroupRepository>().GetAllAsync();
        if (!existingGroupsResponse.IsSuccess || !existingGroupsResponse.TryGetData(out List<ProductGroupEntity>? existingGroups) || existingGroups is null)
        {
            throw new InvalidOperationException($"Existing product groups could not be loaded for {package.FileName}/Products.json.");
        }

        ServiceResponse<List<ProductBrandEntity>> existingBrandsResponse = await HostManager.GetRequiredService<IProductBrandRepository>().GetAllAsync();
        if (!existingBrandsResponse.IsSuccess || !existingBrandsResponse.TryGetData(out List<ProductBrandEntity>? existingBrands) || existingBrands is null)
        {
            throw new InvalidOperationException($"Existing product brands could not be loaded for {package.FileName}/Products.json.");
        }

        // Fail the whole package before the first write if either parent name is ambiguous.
        Dictionary<string, Guid> groupIds = ResolveParentIds(
            seeds.Select(w => w.GroupName),
            existingGroups.Select(group => (group.GroupName, group.Id)),
            package,
            "GroupName");
        // brandIds also feeds NeedsSeedBarcode, so every seed's brand must resolve, even for
        // products that already exist.
        Dictionary<string, Guid> brandIds = ResolveParentIds(
            seeds.Select(w => w.BrandName),
            existingBrands.Select(brand => (brand.BrandName, brand.Id)),
            package,
            "BrandName");

        // Maps each normalized barcode to the ids of every stored product that carries it. A
        // barcode counts whether it is the BarcodeNumber or one of the space-separated
        // AdditionalBarcodeNumbers.
        Dictionary<string, HashSet<Guid>> existingBarcodes = new(StringComparer.Ordinal);
        foreach (ProductEntity product in existing)
        {
            foreach (string barcode in (product.AdditionalBarcodeNumbers?.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? [])
                .Prepend(product.BarcodeNumber)
                .Where(barcode => !string.IsNullOrWhiteSpace(barcode)))
            {
                // Trimming and left-padding with zeros to 14 characters makes shorter codes
                // compare equal to padded ones. For example, "12345678" and "00000012345678" both
                // become "00000012345678". Codes of 14 or more characters are left as they are.
                string normalizedBarcode = barcode.Trim().PadLeft(14, '0');
                if (!existingBarcodes.TryGetValue(normalizedBarcode, out HashSet<Guid>? owners))
                {
                    existingBarcodes.Add(normalizedBarcode, owners = []);
                }

                owners.Add(product.Id);
            }
        }

        // A seed barcode is checked only if it would be written: for a new product, or for an
        // existing one that NeedsSeedBarcode accepts. It conflicts when a stored product other
        // than that one already holds it, and for a new product any holder counts.
        foreach (ProductSeedDefinition seed in seeds.Where(seed => seed.BarcodeNumber is not null))
        {
            productsByCode.TryGetValue(seed.ProductCode, out ProductEntity? product);
            bool needsBarcode = product is null || NeedsSeedBarcode(product, seed, brandIds[seed.BrandName]);
            bool ownedByAnotherProduct = needsBarcode
                && existingBarcodes.TryGetValue(seed.BarcodeNumber!.PadLeft(14, '0'), out HashSet<Guid>? owners)
                && owners.Any(owner => product is null || owner != product.Id);
            if (ownedByAnotherProduct)
            {
                throw new InvalidOperationException($"BarcodeNumber belongs to another product in {package.FileName}/Products.json: {seed.ProductCode} / {seed.BarcodeNumber}. No products were written.");
            }
        }

        int added = 0;
        int updated = 0;
        int skipped = 0;
        int failed = 0;
        foreach (ProductSeedDefinition seed in seeds)
        {
            // Reporting before the write as well as after keeps the current ProductName visible
            // while the repository call runs.
            progress.Invoke(new SeedDataProgress("Products", processed, seeds.Count, SeedDataProgressState.Processing, seed.ProductName));
            if (productsByCode.TryGetValue(seed.ProductCode, out ProductEntity? product))
            {
                // Existing products are not changed in any other way. These skips appear as
                // "unchanged" in the summary log.
                if (!NeedsSeedBarcode(product, seed, brandIds[seed.BrandName]))
                {
                    skipped++;
                }
                else
                {
                    string? previousBarcode = product.BarcodeNumber;
                    product.BarcodeNumber = seed.BarcodeNumber;
                    ServiceResponse<ProductEntity> updatedResponse = await repository.UpdateAsync(product.Id, product, autoSave: true);
                    if (updatedResponse.IsSuccess)
                    {
                        updated++;
                    }
                    else
                    {
                        // Puts back the earlier BarcodeNumber after a failed update, so the
                        // in-memory entity in productsByCode holds its value from before the
                        // attempt.
                        product.BarcodeNumber = previousBarcode;
                        failed++;
                    }
                }
            }
            else
            {
                // New products start as "Draft", hidden from retail and scale, with no prices and
                // no VAT. The group and brand lookups cannot miss, because ResolveParentIds would
                // have thrown for any unresolved name.
                ServiceResponse<ProductEntity> createResponse = await repository.AddAsync(new ProductEntity
                {
                    ProductCode = seed.ProductCode,
                    ProductName = seed.ProductName,
                    UnitType = seed.UnitType,
                    ProductGroupId = groupIds[seed.GroupName],
                    ProductBrandId = brandIds[seed.BrandName],
                    ProductStatu = "Draft",
                    ShowAtRetail = false,
                    SendToScale = false,
                    Price1 = null,
                    Price2 = null,
                    Price3 = null,
                    Price4 = null,
                    Price5 = null,
                    BuyPrice = null,
                    Vat = null,
                    BarcodeNumber = seed.BarcodeNumber,
                    AdditionalBarcodeNumbers = null
                }, autoSave: true);
                if (createResponse.IsSuccess && createResponse.TryGetData(out ProductEntity? addedProduct) && addedProduct is not null)
                {
                    // Registering the added product makes a repeated ProductCode later in the list
                    // count as existing. Such a repeat can then only gain a barcode.
                    productsByCode.Add(seed.ProductCode, addedProduct);
                    added++;
                }
                else
                {
                    failed++;
                }
            }

            processed++;
            progress.Invoke(new SeedDataProgress("Products", processed, seeds.Count, SeedDataProgressState.Processing, seed.ProductName));
        }

        // Completed only when no add or update failed. Failed rows also get a separate warning
        // below, with processed and total counts.
        progress.Invoke(new SeedDataProgress("Products", processed, seeds.Count, failed == 0 ? SeedDataProgressState.Completed : SeedDataProgressState.Failed));
        logger.LogInformation(
            "Product seed completed for {PackageName}. Added: {AddedCount}, barcodes added: {UpdatedCount}, unchanged: {SkippedCount}, failed: {FailedCount}.",
            package.FileName,
            added,
            updated,
            skipped,
            failed);
        if (failed > 0)
        {
            logger.LogWarning("Product seed failed for {FailedCount} records in {PackageName}/Products.json. Processed: {ProcessedCount}/{TotalCount}.", failed, package.FileName, processed, seeds.Count);
        }
    }

    /// <summary>
    /// True only when the seed has a barcode, the stored barcode is null or whitespace, name and
    /// unit type match exactly including case, and the brand id is equal. For example, stored
    /// "Milk" against seed "milk" gives false.
    /// </summary>
    private static bool NeedsSeedBarcode(
        ProductEntity product,
        ProductSeedDefinition seed,
        Guid brandId)
    {
        return seed.BarcodeNumber is not null
            && string.IsNullOrWhiteSpace(product.BarcodeNumber)
            && string.Equals(product.ProductName, seed.ProductName, StringComparison.Ordinal)
            && string.Equals(product.UnitType, seed.UnitType, StringComparison.Ordinal)
            && product.ProductBrandId == brandId;
    }

    /// <summary>
    /// Returns a case-insensitive name-to-id map for each distinct required name. Otherwise it
    /// throws one exception listing every missing and ambiguous name together. Parents with a null
    /// name are dropped before grouping.
    /// </summary>
    private static Dictionary<string, Guid> ResolveParentIds(
        IEnumerable<string> requiredNames,
        IEnumerable<(string Name, Guid Id)> parents,
        SeedDataPackage package,
        string field)
    {
        var parentsByName = parents
            .Where(parent => parent.Name is not null)
            .GroupBy(parent => parent.Name, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(group => group.Key, group => group.ToArray(), StringComparer.OrdinalIgnoreCase);
        Dictionary<string, Guid> resolved = new(StringComparer.OrdinalIgnoreCase);
        List<string> missing = [];
        List<string> ambiguous = [];

        foreach (string name in requiredNames.Distinct(StringComparer.OrdinalIgnoreCase))
        {
            // A name whose only match has Guid.Empty as its id counts as missing. Two or more
            // matches are ambiguous, so stored "Dairy" and "DAIRY" make a seed "dairy" ambiguous.
            if (!parentsByName.TryGetValue(name, out (string Name, Guid Id)[]? matches) || (matches.Length == 1 && matches[0].Id == Guid.Empty))
            {
                missing.Add(name);
            }
            else if (matches.Length != 1)
            {
                ambiguous.Add(name);
            }
            else
            {
                resolved.Add(name, matches[0].Id);
            }
        }

        if (missing.Count > 0 || ambiguous.Count > 0)
        {
            throw new InvalidOperationException(
                $"{package.FileName}/Products.json: unresolved {field}. Missing: [{string.Join(", ", missing)}]; ambiguous: [{string.Join(", ", ambiguous)}]. Select ProductGroups and ProductBrands and resolve duplicate names before installing Products. No products were written.");
        }

        return resolved;
    }

    /// <summary>
    /// Finds the entry by file name alone, ignoring its directory and case, so
    /// "data/ProductGroups.json" matches "ProductGroups.json". The first such entry wins.
    /// </summary>
    private static T DeserializePackageFile<T>(IEnumerable<(string Path, byte[] Content)> packageFiles, string fileName, string packageFileName)
    {
        (string Path, byte[] Content) file = packageFiles
            .FirstOrDefault(w => string.Equals(Path.GetFileName(w.Path), fileName, StringComparison.OrdinalIgnoreCase));
        // When nothing matches, FirstOrDefault yields the default tuple, whose Content is null. A
        // missing entry and an empty one are both reported as not found.
        if (file.Content is null || file.Content.Length == 0)
        {
            throw new InvalidDataException($"Product seed file was not found in {packageFileName}: {fileName}.");
        }

        try
        {
            // Strips a leading byte order mark that UTF-8 decoding keeps, so the JSON text starts
            // at its first real character.
            string text = Encoding.UTF8.GetString(file.Content).TrimStart('\uFEFF');
            var result = JsonSerializer.Deserialize<T>(text, JsonSerializerOptions);
            // A JSON literal null deserializes to null. This InvalidDataException passes through
            // the catch below, which only takes JsonException.
            if (result == null)
            {
                throw new InvalidDataException($"Product seed file could not be deserialized: {packageFileName}/{fileName}.");
            }

            return result;
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException($"Product seed file contains invalid JSON: {packageFileName}/{fileName}.", exception);
        }
    }
}
