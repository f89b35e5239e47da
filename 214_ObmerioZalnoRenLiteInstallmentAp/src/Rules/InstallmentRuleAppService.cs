/*
 * Exposes installment rules to the application layer. The generic base class, given the
 * repository, supplies the create and update handling. This class adds a lookup of the rules that
 * match a product, its group and brand, and a date. The lookup passes the filter to the repository
 * unchanged and turns the repository's response into a response of DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Rules;

public class InstallmentRuleAppService : InstallmentRuleAppService<
        CreateInstallmentRuleInput, UpdateInstallmentRuleInput, InstallmentRuleDto>,
    IInstallmentRuleAppService
{
    /// <summary>
    /// The repository is kept here as well as passed to the base class, because only the
    /// rule-specific repository type offers GetMatchingRulesAsync.
    /// </summary>
    private readonly IInstallmentRuleRepository installmentRuleRepository;

    public InstallmentRuleAppService(IInstallmentRuleRepository installmentRuleRepository)
        : base(installmentRuleRepository)
    {
        this.installmentRuleRepository = installmentRuleRepository;
    }

    /// <summary>
    /// Seçili ürünün (id + grup + marka) tarihe göre geçerli kurallarını döner.
    /// </summary>
    public async Task<ServiceResponse<List<InstallmentRuleDto>>> GetMatchingRulesAsync(
        Guid? productId, Guid? productGroupId, Guid? productBrandId, DateTime onDate)
    {
        // All four filters are forwarded as given, so the repository decides how null ids are
        // treated.
        var response = await installmentRuleRepository.GetMatchingRulesAsync(
            productId, productGroupId, productBrandId, onDate);

        // Every status field is copied, so a failed query keeps its message, key, details and
        // exception. Data stays null when the repository returns none; otherwise each entity is
        // mapped into a new InstallmentRuleDto.
        var result = new ServiceResponse<List<InstallmentRuleDto>>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?
                .Select(e => e.EntityToModel(new InstallmentRuleDto()))
                .ToList()
        };

        return result;
    }
}
