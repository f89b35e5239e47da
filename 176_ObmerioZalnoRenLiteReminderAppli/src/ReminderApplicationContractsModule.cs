using Autofac;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts;

/// <summary>
/// Autofac module for the reminder contracts; it registers nothing, as the other contracts modules.
/// </summary>
public class ReminderApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
