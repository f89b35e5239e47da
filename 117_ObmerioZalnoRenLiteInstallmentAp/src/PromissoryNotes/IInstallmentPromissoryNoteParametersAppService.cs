/*
 * Declares the promissory note parameter service for installment plans, with standard operations
 * plus a lookup by plan id.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;

public interface IInstallmentPromissoryNoteParametersAppService : IAppService<
    CreateInstallmentPromissoryNoteParametersInput,
    UpdateInstallmentPromissoryNoteParametersInput,
    InstallmentPromissoryNoteParametersDto,
    Guid>
{
    Task<ServiceResponse<InstallmentPromissoryNoteParametersDto>> GetByPlanIdAsync(Guid installmentPlanId);
}
