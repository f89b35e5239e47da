/*
 * Repository contract for instalment rule option entities keyed by Guid, joining the general and
 * list repository interfaces and adding no members of its own.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

public interface IInstallmentRuleOptionRepository :
    IRepository<InstallmentRuleOptionEntity, Guid>,
    IListRepository<InstallmentRuleOptionEntity, Guid>
{
}
