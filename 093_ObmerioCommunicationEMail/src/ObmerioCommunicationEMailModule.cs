using Autofac;

namespace Obmerio.Communication.EMail;

/// <summary>
/// Autofac module for email (SMTP) communication: registers sender and options.
/// </summary>
public class ObmerioCommunicationEMailModule : Autofac.Module
{
    /// <summary>
    /// Both are single instances, so the sender validates options once, at first resolve, and later
    /// edits to the shared options are not checked again.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SmtpEmailSenderOptions>()
            .SingleInstance();

        // Resolving throws if the registered options lack the required fields.
        builder.RegisterType<SmtpEmailSender>()
            .As<ISmtpEmailSender>()
            .SingleInstance();
    }
}
