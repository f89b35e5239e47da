/*
 * Repository contract for installment rules, adding a query for the rules that match optional
 * product, group and brand ids on a given date.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

public interface IInstallmentRuleRepository :
    IRepository<InstallmentRuleEntity, Guid>,
    IListRepository<InstallmentRuleEntity, Guid>
{
    Task<ServiceResponse<List<InstallmentRuleEntity>>> GetMatchingRulesAsync(
        Guid? productId,
        Guid? productGroupId,
        Guid? productBrandId,
        DateTime onDate);
}
