/*
 * Adds an IServiceCollection extension method that registers no services and returns the same
 * collection so calls can chain.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteTranslationEntityFrameworkCorePostgreSql(this IServiceCollection services)
    {
        return services;
    }
}
