/*
 * Rule option application service built wholly on the generic contract, with its own create and
 * update inputs, its DTO and a Guid key.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;

public interface IInstallmentRuleOptionAppService : IAppService<
    CreateInstallmentRuleOptionInput,
    UpdateInstallmentRuleOptionInput,
    InstallmentRuleOptionDto,
    Guid>
{
}
