/*
 * Registers ReminderDataService with dependency injection as a transient implementation of both
 * the generic reminder data-service interface and the reminder-specific interface.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;


public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteReminderEntityFrameworkCore(this IServiceCollection services)
    {

        // Being transient, each resolution of either interface yields a separate new instance.
        services.AddTransient<IDataService<ReminderEntity, Guid>, ReminderDataService>();

        services.AddTransient<IReminderDataService, ReminderDataService>();

        return services;
    }

}
