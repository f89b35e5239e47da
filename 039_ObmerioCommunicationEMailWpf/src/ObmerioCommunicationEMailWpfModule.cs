/*
 * Autofac module that wires the SMTP options and mail-sending screens into the host: it registers
 * both view models in the container, pairs each with its view through code-registered data
 * templates, and records them with HostManager under string keys.
 */
using Obmerio.Communication.EMail.Wpf.ViewModels;
using Obmerio.Communication.EMail.Wpf.Views;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Helpers;
using Autofac;

namespace Obmerio.Communication.EMail.Wpf
{
    public class ObmerioCommunicationEMailWpfModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // A new instance is created on each resolve; it can be resolved as the plain interface
            // or by the name SmtpOptions.
            builder.RegisterType<SmtpOptionsViewModel>()
                .As<Obmerio.Core.ViewModels.IOptionsViewModel>()
                .Named<Obmerio.Core.ViewModels.IOptionsViewModel>("SmtpOptions")
                .InstancePerDependency();
            builder.RegisterType<SmtpEmailSenderViewModel>().InstancePerDependency();
            // Pairs each view model type with the view type that renders it.
            DataTemplateHelper.RegisterDataTemplatesInCode([
                new Tuple<Type, Type>(typeof(SmtpOptionsViewModel), typeof(SmtpOptionsView)),
                new Tuple<Type, Type>(typeof(SmtpEmailSenderViewModel), typeof(SmtpEmailSenderView)),
            ]);
            HostManager.RegisterViewModel("SmtpOptions", typeof(SmtpOptionsViewModel));
            HostManager.RegisterViewModel("SmtpEmailSender", typeof(SmtpEmailSenderViewModel));
        }
    }
}
