using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// ZalnoRen 实体基类：Guid 主键，另带内部编号与旧系统编号。
/// </summary>
public abstract class ZalnoRenEntity : Entity<Guid>
{
    /// <summary>
    /// 内部编号；新增时为 0 的由 InternalId 生成器填写，每表唯一。
    /// </summary>
    public int InternalId { get; set; }

    /// <summary>
    /// 导入来源记录的编号；本地新建的记录为空。
    /// </summary>
    public string? LegacyId { get; set; }
}
