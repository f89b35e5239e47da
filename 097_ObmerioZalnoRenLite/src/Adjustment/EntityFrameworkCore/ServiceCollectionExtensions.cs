/*
 * Registers the adjustment data services with the dependency container as transient bindings. Each
 * call to the method adds the bindings again and returns the same collection so further
 * registrations can be chained. AdjustmentDataService backs three interfaces, and
 * AdjustmentPropertyDataService backs two.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteAdjustmentEntityFrameworkCore(this IServiceCollection services)
    {
        services.AddTransient<IDataService<AdjustmentPropertyEntity, int>, AdjustmentPropertyDataService>();
        services.AddTransient<IAdjustmentPropertyDataService, AdjustmentPropertyDataService>();

        services.AddTransient<IDataService<AdjustmentEntity, int>, AdjustmentDataService>();
        services.AddTransient<IAdjustmentDataService, AdjustmentDataService>();

        // Property operations resolve to AdjustmentDataService, which forwards them to the
        // IAdjustmentPropertyDataService binding above, so that binding must stay registered.
        services.AddTransient<IAdjustmentPropertyService, AdjustmentDataService>();

        return services;
    }
}
