/*
 * Gives installment rule option entities the Guid-keyed repository behaviour of their base class,
 * bound to an installments database context made from a factory that is fetched from the host's
 * services.
 */
using System.Diagnostics.CodeAnalysis;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories;

/// <summary>
/// EF repository for domain INSTALLMENT_RULE_OPTIONS entity.
/// </summary>
public class EfInstallmentRuleOptionRepository : ZalnoRenRepository<InstallmentRuleOptionEntity, Guid>, IInstallmentRuleOptionRepository
{
    /// <summary>
    /// Initializes repository with InstallmentsDbContext.
    /// </summary>
    public EfInstallmentRuleOptionRepository()
    {
        // The factory is resolved when the repository is constructed, so each new repository
        // instance gets its own freshly created context.
        var factory = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>();
        SetDbContext(factory.CreateDbContext());
    }
}
