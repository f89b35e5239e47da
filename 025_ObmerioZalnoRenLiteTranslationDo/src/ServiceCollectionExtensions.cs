/*
 * Registration hook for the translation domain that adds no services and returns the same
 * collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Translation.Domain;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteTranslationDomain(this IServiceCollection services)
        => services;
}
