/*
 * Adds the reminder contracts module to the Autofac container, then binds IReminderAppService to
 * ReminderAppService, so every resolution of that interface builds a new service instance.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application
{
    public class ReminderApplicationModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            builder.RegisterModule<Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.ReminderApplicationContractsModule>();
            builder.RegisterType<Obmerio.ZalnoRen.Lite.Reminder.Application.Reminders.ReminderAppService>().As<Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders.IReminderAppService>().InstancePerDependency();
        }
    }
}
