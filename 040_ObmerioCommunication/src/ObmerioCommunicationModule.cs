using Autofac;
using Obmerio.Communication.Abstractions;
using Obmerio.Communication.Services;

namespace Obmerio.Communication;

/// <summary>
/// Registers core communication services (channel manager and send-log store) into an Autofac container,
/// and one <see cref="ICommunicationSender"/> per channel, each wrapped in retry and then logging.
/// </summary>
public class ObmerioCommunicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // IfNotRegistered lets a host register its own manager or log store before this module and
        // keep it; the defaults are added only when none exist.
        builder.RegisterType<CommunicationManager>().As<ICommunicationChannelManager>().SingleInstance().IfNotRegistered(typeof(ICommunicationChannelManager));
        builder.RegisterType<InMemoryCommunicationSendLogStore>().As<ICommunicationSendLogStore>().SingleInstance().IfNotRegistered(typeof(ICommunicationSendLogStore));

        builder.RegisterType<EMailCommunicationSender>().As<ICommunicationSender>();
        builder.RegisterType<SmsCommunicationSender>().As<ICommunicationSender>();
        builder.RegisterType<WhatsAppCommunicationSender>().As<ICommunicationSender>();
        builder.RegisterType<TwilioWhatsAppCommunicationSender>().As<ICommunicationSender>();
        builder.RegisterType<TelegramCommunicationSender>().As<ICommunicationSender>();
        // The first decorator registered sits innermost: each send is retried, then logged once.
        builder.RegisterDecorator<RetryCommunicationSender, ICommunicationSender>();
        builder.RegisterDecorator<LoggingCommunicationSender, ICommunicationSender>();
    }
}
