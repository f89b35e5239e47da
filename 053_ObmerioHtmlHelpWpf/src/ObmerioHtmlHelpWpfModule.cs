/*
 * Autofac module that wires the HTML help WPF parts into a host. It registers the help request
 * service as one shared instance and both help view models as a new instance per resolve. It pairs
 * each view model type with its view through data templates built in code, then publishes the two
 * view models to HostManager under string keys.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.HtmlHelp.Wpf.Services;
using Obmerio.HtmlHelp.Wpf.ViewModels;
using Obmerio.HtmlHelp.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;

namespace Obmerio.HtmlHelp.Wpf
{
    public class ObmerioHtmlHelpWpfModule : Module
    {
        /// <inheritdoc/>
        protected override void Load(ContainerBuilder builder)
        {
            // IfNotRegistered skips a registration when that service type was already registered,
            // so a host's own registration wins.
            builder.RegisterType<HelpRequestService>()
                .As<IHelpRequestService>()
                .IfNotRegistered(typeof(IHelpRequestService))
                .SingleInstance();

            builder.RegisterType<HtmlHelpClassicViewModel>()
                .IfNotRegistered(typeof(HtmlHelpClassicViewModel))
                .InstancePerDependency();

            builder.RegisterType<HtmlHelpOfficeViewModel>()
                .IfNotRegistered(typeof(HtmlHelpOfficeViewModel))
                .InstancePerDependency();

            List<Tuple<Type, Type>> dataTemplates =
            [
                new(typeof(HtmlHelpClassicViewModel), typeof(HtmlHelpClassicView)),
                new(typeof(HtmlHelpOfficeViewModel), typeof(HtmlHelpOfficeView)),
            ];
            // Each tuple is (view model type, view type), so WPF renders a view model of the first
            // type with a view of the second.
            DataTemplateHelper.RegisterDataTemplatesInCode(dataTemplates);

            // Register for host manager
            HostManager.RegisterViewModel("HtmlHelpClassic", typeof(HtmlHelpClassicViewModel));
            HostManager.RegisterViewModel("HtmlHelpOffice", typeof(HtmlHelpOfficeViewModel));
        }
    }
}
