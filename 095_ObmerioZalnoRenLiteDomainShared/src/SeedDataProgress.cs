namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// 种子数据投放进度。
/// </summary>
public sealed record SeedDataProgress(
    string ResourceKey,
    int ProcessedCount,
    int TotalCount,
    SeedDataProgressState State = SeedDataProgressState.Running,
    string? CurrentItem = null);
