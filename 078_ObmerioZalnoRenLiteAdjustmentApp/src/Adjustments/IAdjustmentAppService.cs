using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;

/// <summary>
/// Business profile records (company, tax and contact data) as the options and document screens
/// read and write them.
/// </summary>
public interface IAdjustmentAppService : IAppService<CreateAdjustmentInput, UpdateAdjustmentInput, AdjustmentDto, Guid>
{
}
