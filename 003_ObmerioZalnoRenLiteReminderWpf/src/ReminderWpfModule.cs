/*
 * Wires the reminder screens into the app's dependency container and view lookup when Autofac
 * loads this module. Each view model is registered, paired with its view for templating, and
 * mapped under its view's class name so that screens can be opened by that name.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf;

public   class ReminderWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolve yields a fresh view model, so two open screens never share one.
        builder.RegisterType<AddReminderViewModel>().InstancePerDependency();
        builder.RegisterType<EditReminderViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfReminderViewModel>().InstancePerDependency();
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(AddReminderViewModel), typeof(AddReminder)),new(typeof(EditReminderViewModel), typeof(EditReminder)),new(typeof(ListOfReminderViewModel), typeof(ListOfReminder)),
        ]);
        HostManager.RegisterViewModel(nameof(AddReminder), typeof(AddReminderViewModel));
        HostManager.RegisterViewModel(nameof(EditReminder), typeof(EditReminderViewModel));
        HostManager.RegisterViewModel(nameof(ListOfReminder), typeof(ListOfReminderViewModel));
    }
}
