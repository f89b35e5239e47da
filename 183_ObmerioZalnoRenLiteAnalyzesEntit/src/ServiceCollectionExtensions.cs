/*
 * Registers the analyses data service with a dependency-injection container, so that consumers
 * asking for IAnalyzesDataService receive AnalyzesDataService.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore.Services;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.DataServices;

namespace Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteAnalyzesEntityFrameworkCore(this IServiceCollection services)
        {
            // Transient registration means every resolution builds a new instance, and each
            // instance resolves its own context factory.
            services.AddTransient<IAnalyzesDataService, AnalyzesDataService>();
            return services;
        }
    }
}
