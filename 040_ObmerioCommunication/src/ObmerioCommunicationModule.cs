using Autofac;
using Obmerio.Communication.Abstractions;
using Obmerio.Communication.Services;

namespace Obmerio.Communication;

/// <summary>
/// Registers core communication services (channel manager and send-log store) into an Autofac container.
/// Channel-specific senders (SMS, email, etc.) are registered by their own provider modules.
/// </summary>
public class ObmerioCommunicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // IfNotRegistered lets a host register its own manager or log store before this module and
        // keep it; the defaults are added only when none exist.
        builder.RegisterType<CommunicationManager>().As<ICommunicationChannelManager>().SingleInstance().IfNotRegistered(typeof(ICommunicationChannelManager));
        builder.RegisterType<InMemoryCommunicationSendLogStore>().As<ICommunicationSendLogStore>().SingleInstance().IfNotRegistered(typeof(ICommunicationSendLogStore));
    }
}
