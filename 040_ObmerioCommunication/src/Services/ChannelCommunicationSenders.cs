/*
 * Adapts five channel-specific senders (SMTP e-mail, SMS, WhatsApp Business, Twilio WhatsApp and
 * Telegram) to one ICommunicationSender shape. Each SendAsync builds its channel's options from
 * IApplicationSettings, creates a fresh sender, and hands it the message and recipient. It then
 * maps the channel's own result into a CommunicationSendResult that carries the channel code and
 * the recipient as given. The HTTP-based channels also create a new HttpClient per call and
 * dispose it when the call ends, so nothing built for one send outlives it.
 */
using Obmerio.Communication.Abstractions;
using Obmerio.Communication.EMail;
using Obmerio.Communication.Telegram;
using Obmerio.Communication.TopluSms;
using Obmerio.Communication.Twilio;
using Obmerio.Communication.WhatsApp;
using Obmerio.Core.Common;

namespace Obmerio.Communication.Services;

/// <summary>
/// Joins each channel's own sender to <see cref="ICommunicationSender"/>. Settings are read on every
/// send, under the keys the channel screens save, so saved changes apply at once; the channel codes
/// are those of <see cref="CommunicationChannelManager"/>.
/// </summary>
public sealed class EMailCommunicationSender(IApplicationSettings settings) : ICommunicationSender
{
    public string Channel => "EMail";

    /// <summary>
    /// The message is sent as a plain-text body with no subject.
    /// </summary>
    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        // The port is read as int?, so unlike the two bool flags it can come back null.
        var sender = new SmtpEmailSender(new SmtpEmailSenderOptions
        {
            Host = settings.GetPropertyValue<string>("SmtpHost"),
            Port = settings.GetPropertyValue<int?>("SmtpPort"),
            UseSsl = settings.GetPropertyValue<bool>("SmtpUseSsl"),
            RequiresAuthentication = settings.GetPropertyValue<bool>("SmtpRequiresAuthentication"),
            UserName = settings.GetPropertyValue<string>("SmtpUserName"),
            Password = settings.GetPropertyValue<string>("SmtpPassword"),
            FromAddress = settings.GetPropertyValue<string>("SmtpFromAddress"),
            FromDisplayName = settings.GetPropertyValue<string>("SmtpFromDisplayName"),
        });
        var result = await sender.SendAsync(recipient, null!, string.Empty, message, false, cancellationToken).ConfigureAwait(false);
        // The SMTP sender's Message passes through unchanged. Recipient is the caller's input, not
        // anything the SMTP sender reports.
        return new CommunicationSendResult { IsSuccess = result.IsSuccess, Channel = Channel, Recipient = recipient, Message = result.Message };
    }
}

public sealed class SmsCommunicationSender(IApplicationSettings settings, ITranslationSource l) : ICommunicationSender
{
    public string Channel => "SMS";

    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        // A new HttpClient per send, disposed by using only after the awaited send has completed.
        using var httpClient = new HttpClient();
        var sender = new TopluSmsApiSender(httpClient, new TopluSmsApiSenderOptions
        {
            Key = settings.GetPropertyValue<string>("TopluSmsApiKey"),
            Hash = settings.GetPropertyValue<string>("TopluSmsApiHash"),
            Sender = settings.GetPropertyValue<string>("TopluSmsApiSender"),
        }, l);
        // This sender takes a collection of recipients, so the single recipient is wrapped in a
        // one-element collection.
        var result = await sender.SendAsync(message, [recipient], cancellationToken: cancellationToken).ConfigureAwait(false);
        // Unlike the other channels, the result text comes from the result's ToString rather than
        // a status property.
        return new CommunicationSendResult { IsSuccess = result.IsSuccess, Channel = Channel, Recipient = recipient, Message = result.ToString() };
    }
}

public sealed class WhatsAppCommunicationSender(IApplicationSettings settings, ITranslationSource l) : ICommunicationSender
{
    public string Channel => "WhatsApp";

    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        using var httpClient = new HttpClient();
        var sender = new WhatsAppBusinessSender(httpClient, new WhatsAppBusinessSenderOptions
        {
            PhoneNumberId = settings.GetPropertyValue<string>("WhatsAppBusinessPhoneNumberId"),
            AccessToken = settings.GetPropertyValue<string>("WhatsAppBusinessAccessToken"),
            ApiVersion = settings.GetPropertyValue<string>("WhatsAppBusinessApiVersion"),
        }, l);
        // The argument order here is message then recipient, the reverse of this interface's
        // SendAsync.
        var result = await sender.SendTextAsync(message, recipient, cancellationToken).ConfigureAwait(false);
        return new CommunicationSendResult { IsSuccess = result.IsSuccess, Channel = Channel, Recipient = recipient, Message = result.StatusMessage };
    }
}

public sealed class TwilioWhatsAppCommunicationSender(IApplicationSettings settings, ITranslationSource l) : ICommunicationSender
{
    public string Channel => "TwilioWhatsApp";

    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        using var httpClient = new HttpClient();
        var sender = new TwilioWhatsAppSender(httpClient, new TwilioWhatsAppSenderOptions
        {
            AccountSid = settings.GetPropertyValue<string>("TwilioAccountSid"),
            AuthToken = settings.GetPropertyValue<string>("TwilioAuthToken"),
            FromPhoneNumber = settings.GetPropertyValue<string>("TwilioWhatsAppFrom"),
        }, l);
        // Same message-then-recipient order as the WhatsApp Business call.
        var result = await sender.SendAsync(message, recipient, cancellationToken).ConfigureAwait(false);
        return new CommunicationSendResult { IsSuccess = result.IsSuccess, Channel = Channel, Recipient = recipient, Message = result.StatusMessage };
    }
}

/// <summary>
/// The recipient is the chat id; a blank one falls back to the default chat.
/// </summary>
public sealed class TelegramCommunicationSender(IApplicationSettings settings, ITranslationSource l) : ICommunicationSender
{
    public string Channel => "Telegram";

    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        using var httpClient = new HttpClient();
        var sender = new TelegramBotApiSender(httpClient, new TelegramBotApiSenderOptions
        {
            BotToken = settings.GetPropertyValue<string>("TelegramBotToken"),
            DefaultChatId = settings.GetPropertyValue<string>("TelegramDefaultChatId"),
        }, l);
        // The recipient is passed on unchanged, even when blank. DefaultChatId reaches the sender
        // through its options for that case.
        var result = await sender.SendAsync(message, recipient, cancellationToken).ConfigureAwait(false);
        // The result echoes the recipient as passed, so a blank recipient stays blank in the
        // result even when the default chat received the message.
        return new CommunicationSendResult { IsSuccess = result.IsSuccess, Channel = Channel, Recipient = recipient, Message = result.StatusMessage };
    }
}
