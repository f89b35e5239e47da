namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 单个种子数据包。
/// </summary>
public sealed partial record SeedDataPackage(
    string BusinessType,
    string FileName,
    IReadOnlyList<(string Path, byte[] Content)> Files,
    DateTimeOffset? PublishedAtUtc = null)
{
    /// <summary>
    /// 通用种子数据包业务类型。
    /// </summary>
    public const string CommonBusinessType = "Common";

    /// <summary>
    /// 通用种子数据包文件名。
    /// </summary>
    public const string CommonFileName = "Obmerio.ZalnoRen.Lite.Common.Data.zdtx";

    /// <summary>
    /// 判断资源键是否属于通用种子数据类型。
    /// </summary>
    public static bool IsCommonDataType(string resourceKey) =>
        resourceKey is "Banks" or "Provinces" or "Districts";

    /// <summary>
    /// 种子数据包编码。
    /// </summary>
    public string PackageCode => BusinessType;
}
