/*
 * Repository contract for promissory-note parameter rows, adding a lookup of the row that belongs
 * to one installment plan.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

public interface IInstallmentPromissoryNoteParametersRepository :
    IRepository<InstallmentPromissoryNoteParametersEntity, Guid>,
    IListRepository<InstallmentPromissoryNoteParametersEntity, Guid>
{
    Task<ServiceResponse<InstallmentPromissoryNoteParametersEntity>> GetByPlanIdAsync(Guid installmentPlanId);
}
