/*
 * Registers the TopluSms options and sender view models with Autofac as new-per-resolve instances.
 * It pairs each with its WPF view through in-code data templates and records both under string
 * names with HostManager.
 */
using Autofac;
using Obmerio.Communication.TopluSms.Wpf.ViewModels;
using Obmerio.Communication.TopluSms.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;


namespace Obmerio.Communication.TopluSms.Wpf;

public class ObmerioCommunicationTopluSmsWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The options view model can be resolved as any IOptionsViewModel or by the name
        // "TopluSmsApiOptions", which is also the name passed to HostManager below.
        builder.RegisterType<TopluSmsApiOptionsViewModel>()
            .As<IOptionsViewModel>()
            .Named<IOptionsViewModel>("TopluSmsApiOptions")
            .InstancePerDependency();

        builder.RegisterType<TopluSmsApiSenderViewModel>()
            .InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(TopluSmsApiOptionsViewModel), typeof(TopluSmsApiOptionsView)),
            new(typeof(TopluSmsApiSenderViewModel), typeof(TopluSmsApiSenderView)),
        ]);

        HostManager.RegisterViewModel("TopluSmsApiOptions", typeof(TopluSmsApiOptionsViewModel));
        HostManager.RegisterViewModel("TopluSmsApiSender", typeof(TopluSmsApiSenderViewModel));
    }
}
