namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 可按数据类型投放种子数据并报告进度的模块服务接口。
/// </summary>
public interface IModuleSeedProgressService : Obmerio.Abstractions.Data.IModuleSeedService
{
    /// <summary>
    /// 当前模块可投放的数据类型。
    /// </summary>
    IReadOnlyList<string> DataTypes { get; }

    /// <summary>
    /// 投放当前模块全部种子数据。
    /// </summary>
    /// <param name="progress">进度回调。</param>
    Task SeedAsync(Action<SeedDataProgress> progress);

    /// <summary>
    /// 投放指定数据类型种子数据。
    /// </summary>
    /// <param name="selectedDataTypes">被选择的数据类型；为空时表示全部数据类型。</param>
    /// <param name="progress">进度回调。</param>
    Task SeedAsync(IReadOnlyCollection<string> selectedDataTypes, Action<SeedDataProgress> progress);
}
