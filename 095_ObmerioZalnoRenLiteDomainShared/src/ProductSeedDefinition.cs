/*
 * Turns the Products.json entry of a seed data package into product seed records.
 * SeedDataPackageReader checks for null and hands the package to ProductSeedValidation, which
 * finds the entry, decodes and deserializes it, and then checks every record. A package therefore
 * either yields a full, checked list or throws InvalidDataException and yields nothing.
 */
using System.IO;
using System.Text;
using System.Text.Json;

namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 种子数据包 Products.json 中的一条商品记录；商品组与品牌按名称引用。
/// </summary>
public sealed record ProductSeedDefinition(
    string ProductCode,
    string ProductName,
    string UnitType,
    string GroupName,
    string BrandName,
    string? BarcodeNumber = null);

/// <summary>
/// 读取并校验种子数据包中的商品记录。
/// </summary>
public static class ProductSeedValidation
{
    private const string FileName = "Products.json";

    /// <summary>
    /// 读取 Products.json；文件缺失、为空、JSON 无效或记录缺少必填名称时抛出 InvalidDataException。
    /// </summary>
    public static IReadOnlyList<ProductSeedDefinition> ReadAndValidate(SeedDataPackage package)
    {
        ArgumentNullException.ThrowIfNull(package);
        // Matches on the file name alone, case-insensitively and ignoring folders, so an entry at
        // "seed/products.JSON" matches; the first match wins.
        var file = package.Files.FirstOrDefault(w => string.Equals(Path.GetFileName(w.Path), FileName, StringComparison.OrdinalIgnoreCase));
        if (file.Content is null || file.Content.Length == 0)
            throw new InvalidDataException($"Required data file was not found in {package.FileName}: {FileName}.");

        List<ProductSeedDefinition>? seeds;
        try
        {
            // A leading byte order mark is cut off before parsing, and property names bind
            // case-insensitively, so "productCode" fills ProductCode.
            seeds = JsonSerializer.Deserialize<List<ProductSeedDefinition>>(
                Encoding.UTF8.GetString(file.Content).TrimStart('\uFEFF'),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException($"Invalid JSON in {package.FileName}/{FileName}: {exception.Message}", exception);
        }

        // JSON null gives a null list and "[]" gives an empty one; both are refused.
        if (seeds is null || seeds.Count == 0)
            throw new InvalidDataException($"Data file must contain a nonempty array: {package.FileName}/{FileName}.");

        // 商品写入与按名称解析组/品牌都依赖这些字段，缺一条即整包拒绝。
        foreach (var seed in seeds)
        {
            // A null array element is refused too; BarcodeNumber is the only optional field.
            if (seed is null || new[] { seed.ProductCode, seed.ProductName, seed.UnitType, seed.GroupName, seed.BrandName }.Any(string.IsNullOrWhiteSpace))
                throw new InvalidDataException(
                    $"ProductCode, ProductName, UnitType, GroupName and BrandName are required: {package.FileName}/{FileName} ({seed?.ProductCode}).");
        }

        return seeds;
    }
}

/// <summary>
/// 种子数据包读取入口。
/// </summary>
public static class SeedDataPackageReader
{
    public static IReadOnlyList<ProductSeedDefinition> ReadProductSeeds(SeedDataPackage? package)
    {
        ArgumentNullException.ThrowIfNull(package);
        return ProductSeedValidation.ReadAndValidate(package);
    }
}
