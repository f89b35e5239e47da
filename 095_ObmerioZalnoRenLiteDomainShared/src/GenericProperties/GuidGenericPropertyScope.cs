/*
 * Keeps an ambient MasterId that flows with the async context; Use sets it and returns a handle
 * whose Dispose restores the prior value.
 */
namespace Obmerio.ZalnoRen.Lite.Domain.Shared.GenericProperties;

/// <summary>
/// 泛型扩展属性写入作用域。
/// </summary>
public static class GuidGenericPropertyScope
{
    private static readonly AsyncLocal<Guid?> CurrentMasterIdHolder = new();

    /// <summary>
    /// 当前作用域中的 MasterId。
    /// </summary>
    public static Guid? CurrentMasterId => CurrentMasterIdHolder.Value;

    /// <summary>
    /// 打开一个泛型扩展属性写入作用域。
    /// </summary>
    /// <param name="masterId">关联主体标识。</param>
    /// <returns>释放后恢复旧作用域的句柄。</returns>
    public static IDisposable Use(Guid masterId)
    {
        // Saving the outer value lets nested scopes unwind: inside Use(A) then Use(B), disposing B
        // restores A, and disposing A restores null.
        var previous = CurrentMasterIdHolder.Value;
        CurrentMasterIdHolder.Value = masterId;
        return new Scope(previous);
    }

    private sealed class Scope(Guid? previous) : IDisposable
    {
        public void Dispose()
        {
            CurrentMasterIdHolder.Value = previous;
        }
    }
}
