/*
 * Binds the generic rule-option application service to the concrete create, update and list DTOs,
 * and passes the injected repository to its base.
 */
namespace Obmerio.ZalnoRen.Lite.Installment.Application.RuleOptions
{
    using Obmerio.Core.Data;
    using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
    using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
    public class InstallmentRuleOptionAppService(IInstallmentRuleOptionRepository installmentRuleOptionRepository)
        : InstallmentRuleOptionAppService<CreateInstallmentRuleOptionInput, UpdateInstallmentRuleOptionInput, InstallmentRuleOptionDto>(installmentRuleOptionRepository),
        IInstallmentRuleOptionAppService
    {
    }
}
