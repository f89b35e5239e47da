/*
 * Autofac module for the WhatsApp Business WPF screens. Load registers the options and sender view
 * models in the container, pairs each with its view through data templates built in code, and
 * registers both with HostManager under string names. The two HostManager names match the type
 * names without the "ViewModel" suffix.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Obmerio.Communication.WhatsApp.Wpf.ViewModels;
using Obmerio.Communication.WhatsApp.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Communication.WhatsApp.Wpf;

public class ObmerioCommunicationWhatsAppWpfModule:Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The options view model resolves both as IOptionsViewModel and by the name
        // "WhatsAppBusinessApiOptions", with a new instance each time; the sender is registered
        // only as its own type.
        builder.RegisterType<WhatsAppBusinessApiOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("WhatsAppBusinessApiOptions").InstancePerDependency();
        builder.RegisterType<WhatsAppBusinessApiSenderViewModel>().InstancePerDependency();

        // Each tuple pairs a view-model type with the view type that will render it.
        var mappings = new List<Tuple<Type, Type>>
        {
            new(typeof(WhatsAppBusinessApiOptionsViewModel), typeof(WhatsAppBusinessApiOptionsView)),
            new(typeof(WhatsAppBusinessApiSenderViewModel), typeof(WhatsAppBusinessApiSenderView))
        };
        DataTemplateHelper.RegisterDataTemplatesInCode(mappings);
        HostManager.RegisterViewModel("WhatsAppBusinessApiOptions", typeof(WhatsAppBusinessApiOptionsViewModel));
        HostManager.RegisterViewModel("WhatsAppBusinessApiSender", typeof(WhatsAppBusinessApiSenderViewModel));
    }
}
