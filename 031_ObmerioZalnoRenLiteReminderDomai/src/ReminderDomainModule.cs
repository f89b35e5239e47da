/*
 * Autofac module whose Load adds no registrations of its own, only calling base.Load.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain
{
    public class ReminderDomainModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);
        }
    }
}
