/*
 * Registers the three case data services with the dependency-injection container, each under the
 * generic IDataService<TEntity, Guid> contract and under its own case-specific interface, and
 * returns the same collection so further registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteCaseEntityFrameworkCore(this IServiceCollection services)
    {
        // Transient lifetime means every resolution creates a separate instance, so the two
        // registrations of one class never share an instance.
        services.AddTransient<IDataService<CaseDefinitionEntity, Guid>, CaseDefinitionDataService>();
        services.AddTransient<ICaseDefinitionDataService, CaseDefinitionDataService>();

        services.AddTransient<IDataService<CaseTransactionGroupEntity, Guid>, CaseTransactionGroupDataService>();
        services.AddTransient<ICaseTransactionGroupDataService, CaseTransactionGroupDataService>();

        services.AddTransient<IDataService<CaseTransactionEntity, Guid>, CaseTransactionDataService>();
        services.AddTransient<ICaseTransactionDataService, CaseTransactionDataService>();

        return services;
    }
}
