/*
 * Registers one concrete translation data service as transient under three interfaces: the generic
 * entity data service keyed by Guid and the two translation contracts.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteTranslationEntityFrameworkCore(
            this IServiceCollection services
        )
        {
            // With transient lifetime, each resolution of any of these interfaces builds a new
            // TranslationDataService, each with its own freshly created context.
            services.AddTransient<IDataService<TranslationEntity, Guid>, TranslationDataService>();
            services.AddTransient<ITranslationDataService, TranslationDataService>();
            services.AddTransient<ITranslationService, TranslationDataService>();

            return services;
        }
    }
}
