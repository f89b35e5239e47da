/*
 * Declares the installment rule service, adding a lookup of rules matching product, group or brand
 * ids on a given date.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;

public interface IInstallmentRuleAppService : IAppService<
    CreateInstallmentRuleInput,
    UpdateInstallmentRuleInput,
    InstallmentRuleDto,
    Guid>
{
    /// <summary>
    /// Each id is nullable, so a caller can omit any of product, group or brand.
    /// </summary>
    Task<ServiceResponse<List<InstallmentRuleDto>>> GetMatchingRulesAsync(Guid? productId, Guid? productGroupId, Guid? productBrandId, DateTime onDate);
}
