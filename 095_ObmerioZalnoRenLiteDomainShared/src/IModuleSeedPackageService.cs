namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 使用压缩种子数据包投放当前模块种子数据。
/// </summary>
public interface IModuleSeedPackageService : IModuleSeedProgressService
{
    /// <summary>
    /// 当前模块可从对应种子数据包中读取的数据类型。
    /// </summary>
    IReadOnlyList<string> PackageDataTypes { get; }

    /// <summary>
    /// 从压缩种子数据包投放当前模块种子数据。
    /// </summary>
    /// <param name="selectedDataTypes">被选择的数据类型；为空时表示全部数据类型。</param>
    /// <param name="package">当前模块对应的种子数据包。</param>
    /// <param name="progress">进度回调。</param>
    Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, SeedDataPackage package, Action<SeedDataProgress> progress);
}
