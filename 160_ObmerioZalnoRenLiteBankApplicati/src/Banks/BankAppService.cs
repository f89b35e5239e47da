/*
 * Exposes bank operations through a generic base service built on the bank repository, and adds a
 * query that returns only the banks whose status is the exact string "Active", mapped to BankDto.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Banks;

public class BankAppService : BankAppService<CreateBankInput, UpdateBankInput, BankDto>, IBankAppService
{
    private readonly IBankRepository bankRepository;
    public BankAppService(IBankRepository bankRepository) : base(bankRepository)
    {
        this.bankRepository = bankRepository;
    }

    public async Task<ServiceResponse<List<BankDto>>> GetUsableBanksAsync()
    {
        var response = await bankRepository.ReadAllAsync();
        return new ServiceResponse<List<BankDto>>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?
                .Where(e => e.BankStatu == "Active")
                .Select(e => e.EntityToModel(new BankDto()))
                .ToList() ?? new List<BankDto>()
        };
    }
}
