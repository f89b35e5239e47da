namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 种子数据项处理状态。
/// </summary>
public enum SeedDataProgressState
{
    /// <summary>
    /// 等待处理。
    /// </summary>
    Waiting,

    /// <summary>
    /// 正在处理。
    /// </summary>
    Running,

    /// <summary>
    /// 已处理完成。
    /// </summary>
    Completed,

    /// <summary>
    /// 已跳过，例如类型未被选择。
    /// </summary>
    Skipped,

    /// <summary>
    /// 处理失败。
    /// </summary>
    Failed,

    /// <summary>
    /// 各模块沿用的同义名称。
    /// </summary>
    Pending = Waiting, Queued = Waiting, NotStarted = Waiting,
    Processing = Running, InProgress = Running, Started = Running, Starting = Running,
    Success = Completed, Succeeded = Completed,
    Empty = Skipped, Interrupted = Skipped
}
