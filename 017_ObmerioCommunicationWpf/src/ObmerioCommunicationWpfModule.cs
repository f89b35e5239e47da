/*
 * Registers the communication view models with the Autofac container, pairs each with the WPF view
 * that renders it, and registers each with HostManager under a string key. The container gives out
 * a new instance on each resolve. The options view model is exposed as IOptionsViewModel both
 * unnamed and under the name "CommunicationOptions".
 */
using System;
using Autofac;
using Obmerio.Communication.Wpf.ViewModels;
using Obmerio.Communication.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Communication.Wpf;

public class ObmerioCommunicationWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CommunicationChannelManagerViewModel>().InstancePerDependency();
        builder.RegisterType<CommunicationSenderViewModel>().InstancePerDependency();
        // Because As is given, Autofac no longer registers CommunicationOptionsViewModel as its
        // own type, so it can only be resolved through IOptionsViewModel.
        builder.RegisterType<CommunicationOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("CommunicationOptions").InstancePerDependency();

        // Each tuple pairs a view model type with the view type that displays it, so placing a
        // view model as content shows the matching view.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            Tuple.Create(typeof(CommunicationChannelManagerViewModel), typeof(CommunicationChannelManagerView)),
            Tuple.Create(typeof(CommunicationSenderViewModel), typeof(CommunicationSenderView)),
            Tuple.Create(typeof(CommunicationOptionsViewModel), typeof(CommunicationOptionsView))
        ]);

        // These keys map names to view model types for HostManager; "CommunicationOptions" is the
        // same string as the container name above.
        HostManager.RegisterViewModel("CommunicationChannelManager", typeof(CommunicationChannelManagerViewModel));
        HostManager.RegisterViewModel("CommunicationSender", typeof(CommunicationSenderViewModel));
        HostManager.RegisterViewModel("CommunicationOptions", typeof(CommunicationOptionsViewModel));
    }
}
