/*
 * Registration hook for the reminder domain; it adds no services and returns the same collection
 * for chaining.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteReminderDomain(
        this IServiceCollection services)
    {
        return services;
    }
}
