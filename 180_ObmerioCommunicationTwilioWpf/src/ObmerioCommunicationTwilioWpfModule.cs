/*
 * Wires the Twilio WhatsApp screens into the host with Autofac registrations for the two view
 * models, data templates built in code that pair each view model with its view, and name
 * registrations with HostManager.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Communication.Twilio.Wpf.ViewModels;
using Obmerio.Communication.Twilio.Wpf.Views;

namespace Obmerio.Communication.Twilio.Wpf
{
    public class ObmerioCommunicationTwilioWpfModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Each resolve yields a fresh instance, and the options view model is exposed both as
            // IOptionsViewModel and under the same name later passed to HostManager.
            builder.RegisterType<TwilioWhatsAppApiOptionsViewModel>().As<IOptionsViewModel>().Named<IOptionsViewModel>("TwilioWhatsAppApiOptions").InstancePerDependency();
            builder.RegisterType<TwilioWhatsAppApiSenderViewModel>().InstancePerDependency();

            DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(TwilioWhatsAppApiOptionsViewModel), typeof(TwilioWhatsAppApiOptionsView)),
                new Tuple<Type, Type>(typeof(TwilioWhatsAppApiSenderViewModel), typeof(TwilioWhatsAppApiSenderView))
            ]);

            HostManager.RegisterViewModel("TwilioWhatsAppApiOptions", typeof(TwilioWhatsAppApiOptionsViewModel));
            HostManager.RegisterViewModel("TwilioWhatsAppApiSender", typeof(TwilioWhatsAppApiSenderViewModel));
        }
    }
}
