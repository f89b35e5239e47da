/*
 * Serves promissory note parameter DTOs for installment plans. The generic base class receives the
 * repository for the common create, read, update and delete work. This class adds a lookup by plan
 * id that copies the repository's status fields and converts any found entity to a DTO.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.PromissoryNotes;

public class InstallmentPromissoryNoteParametersAppService
    : InstallmentPromissoryNoteParametersAppService<CreateInstallmentPromissoryNoteParametersInput, UpdateInstallmentPromissoryNoteParametersInput, InstallmentPromissoryNoteParametersDto>,
      IInstallmentPromissoryNoteParametersAppService
{
    /// <summary>
    /// The same repository passed to the base constructor, held here for the plan-id lookup.
    /// </summary>
    private readonly IInstallmentPromissoryNoteParametersRepository parametersRepository;

    public InstallmentPromissoryNoteParametersAppService(IInstallmentPromissoryNoteParametersRepository parametersRepository)
        : base(parametersRepository)
    {
        this.parametersRepository = parametersRepository;
    }

    public async Task<ServiceResponse<InstallmentPromissoryNoteParametersDto>> GetByPlanIdAsync(Guid installmentPlanId)
    {
        var response = await parametersRepository.GetByPlanIdAsync(installmentPlanId);

        // A null entity gives null Data, while the success flag, messages, details and exception
        // still pass through unchanged.
        return new ServiceResponse<InstallmentPromissoryNoteParametersDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null
                ? null
                : response.Data.EntityToModel(new InstallmentPromissoryNoteParametersDto())
        };
    }
}
