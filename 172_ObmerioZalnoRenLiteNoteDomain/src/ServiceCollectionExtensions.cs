/*
 * Provides a dependency-injection hook for the note domain that registers no services.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Note.Domain;

public static class ServiceCollectionExtensions
{

public static IServiceCollection AddObmerioZalnoRenLiteNoteDomain(this IServiceCollection services)
{
// Returning the same collection lets callers chain further registrations.
return services;
}
}
