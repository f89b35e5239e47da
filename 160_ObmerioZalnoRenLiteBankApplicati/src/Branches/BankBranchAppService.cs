/*
 * Exposes bank branch operations through a generic base service built on the branch repository,
 * and adds a query that returns only the branches whose status is "Active". The repository's
 * success flag, messages, details and exception are copied into the DTO response unchanged, so a
 * failed read reaches the caller as a failure.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Branches;

public class BankBranchAppService : BankBranchAppService<CreateBankBranchInput, UpdateBankBranchInput, BankBranchDto>, IBankBranchAppService
{
    /// <summary>
    /// Kept alongside the base class so this class can call ReadAllAsync on the branch repository
    /// directly.
    /// </summary>
    private readonly IBankBranchRepository bankBranchRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="BankBranchAppService"/> class.
    /// </summary>
    /// <param name="bankBranchRepository">Banka şubesi repository'si.</param>
    public BankBranchAppService(IBankBranchRepository bankBranchRepository)
        : base(bankBranchRepository)
    {
        this.bankBranchRepository = bankBranchRepository;
    }

    public async Task<ServiceResponse<List<BankBranchDto>>> GetUsableBankBranchesAsync()
    {
        ServiceResponse<List<BankBranchEntity>> response = await bankBranchRepository.ReadAllAsync();

        return new ServiceResponse<List<BankBranchDto>>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?
                .Where(e => e.BankBranchStatu == "Active")
                .Select(e => e.EntityToModel(new BankBranchDto()))
                .ToList() ?? []
        };
    }
}
