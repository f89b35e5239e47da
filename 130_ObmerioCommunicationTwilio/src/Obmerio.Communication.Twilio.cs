/*
 * Sends a WhatsApp text through the Twilio Messages REST endpoint and reports the outcome as a
 * plain result object. TwilioWhatsAppSender is given an HttpClient, a TwilioWhatsAppSenderOptions
 * and a translation source when it is constructed. SendAsync checks its arguments and options,
 * builds the endpoint from the template and account SID, and posts a form-encoded message with
 * Basic credentials. It then reads the reply body to pick out "sid" and "message". Two bindable
 * models hold the account settings and an active flag, and a phone-number string with message
 * text; both set their values through SetProperty.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Core.Common;

#region Obmerio.Communication.Twilio/Models/TwilioWhatsAppApiOptionsModel.cs

namespace Obmerio.Communication.Twilio;

public class TwilioWhatsAppApiOptionsModel : Obmerio.Core.ViewModels.BindableBase
{
    private string twilioAccountSid;
    private string twilioAuthToken;
    private string twilioWhatsAppFrom;
    private bool isActive;

    public string TwilioAccountSid { get => twilioAccountSid; set => SetProperty(ref twilioAccountSid, value); }
    public string TwilioAuthToken { get => twilioAuthToken; set => SetProperty(ref twilioAuthToken, value); }
    public string TwilioWhatsAppFrom { get => twilioWhatsAppFrom; set => SetProperty(ref twilioWhatsAppFrom, value); }
    public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
}

#endregion
#region Obmerio.Communication.Twilio/Models/TwilioWhatsAppApiSenderModel.cs

public class TwilioWhatsAppApiSenderModel : Obmerio.Core.ViewModels.BindableBase
{
    private string phoneNumbers;
    private string messageText;

    public string PhoneNumbers { get => phoneNumbers; set => SetProperty(ref phoneNumbers, value); }
    public string MessageText { get => messageText; set => SetProperty(ref messageText, value); }
}

#endregion
#region Obmerio.Communication.Twilio/TwilioWhatsAppSender.cs

public sealed class TwilioWhatsAppSender
{
    /// <summary>
    /// Used only to look up localized texts for the argument exceptions thrown by SendAsync.
    /// </summary>
    private readonly Obmerio.Core.Common.ITranslationSource L;

    private readonly System.Net.Http.HttpClient httpClient;
    private readonly TwilioWhatsAppSenderOptions options;

    public TwilioWhatsAppSender(
        System.Net.Http.HttpClient httpClient,
        TwilioWhatsAppSenderOptions options,
        Obmerio.Core.Common.ITranslationSource l)
    {
        // Each dependency is required, so a null fails at construction rather than at the first
        // send.
        this.httpClient = httpClient ?? throw new System.ArgumentNullException(nameof(httpClient));
        this.options = options ?? throw new System.ArgumentNullException(nameof(options));
        L = l ?? throw new System.ArgumentNullException(nameof(l));
    }

    public async System.Threading.Tasks.Task<TwilioWhatsAppSendResult> SendAsync(string text, string toPhoneNumber, System.Threading.CancellationToken cancellationToken = default)
    {
        // Whitespace-only values count as missing. The checks run in this order, so the first
        // missing value decides which exception is thrown. Options are checked on each call
        // because their properties stay settable after construction.
        if (string.IsNullOrWhiteSpace(text)) throw new System.ArgumentException(L["TwilioWhatsAppTextRequired"], nameof(text));
        if (string.IsNullOrWhiteSpace(toPhoneNumber)) throw new System.ArgumentException(L["TwilioWhatsAppRecipientRequired"], nameof(toPhoneNumber));
        if (string.IsNullOrWhiteSpace(options.AccountSid)) throw new System.ArgumentException(L["TwilioWhatsAppAccountSidRequired"], nameof(options.AccountSid));
        if (string.IsNullOrWhiteSpace(options.AuthToken)) throw new System.ArgumentException(L["TwilioWhatsAppAuthTokenRequired"], nameof(options.AuthToken));
        if (string.IsNullOrWhiteSpace(options.FromPhoneNumber)) throw new System.ArgumentException(L["TwilioWhatsAppFromRequired"], nameof(options.FromPhoneNumber));

        // The {0} placeholder takes the account SID, so an SID of AC1 yields a path ending in
        // Accounts/AC1/Messages.json.
        var endpoint = string.Format(options.EndpointUrlTemplate, options.AccountSid);

        using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, endpoint);
        request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(
            "Basic",
            BuildBasicAuth(options.AccountSid, options.AuthToken));

        // From gets the prefix added as stored, while To passes through NormalizeToE164 first, so
        // both "whatsapp:+15550001" and "+15550001" become "whatsapp:+15550001".
        request.Content = new System.Net.Http.FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string>
        {
            ["From"] = "whatsapp:" + options.FromPhoneNumber,
            ["To"] = "whatsapp:" + NormalizeToE164(toPhoneNumber),
            ["Body"] = text
        });

        // A non-success status does not throw here; it is reported through IsSuccess.
        // ResponseHeadersRead returns once the headers arrive, and the body is read next.
        using var response = await httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken)
            .ConfigureAwait(false);

        var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

        string sid = null;
        string message = null;
        // GetString throws when "sid" or "message" is not a JSON string; that is also caught,
        // leaving the value null.
        try
        {
            using var doc = System.Text.Json.JsonDocument.Parse(body);
            if (doc.RootElement.TryGetProperty("sid", out var sidEl)) sid = sidEl.GetString();
            if (doc.RootElement.TryGetProperty("message", out var msgEl)) message = msgEl.GetString();
        }
        catch
        {
            /* swallow — body may not be JSON */
        }

        // The numeric status is kept as text, e.g. 201 becomes "201". When there is no "message"
        // property, the raw body is used as the status text.
        return new TwilioWhatsAppSendResult
        {
            IsSuccess = response.IsSuccessStatusCode,
            StatusCode = ((int)response.StatusCode).ToString(),
            StatusMessage = message ?? body,
            Sid = sid
        };
    }

    /// <summary>
    /// Joins SID and token with a colon, encodes the result as UTF-8, then as Base64; for example
    /// "a" and "b" give "a:b", which encodes to "YTpi".
    /// </summary>
    private static string BuildBasicAuth(string accountSid, string authToken)
    {
        var raw = System.Text.Encoding.UTF8.GetBytes(accountSid + ":" + authToken);
        return System.Convert.ToBase64String(raw);
    }

    /// <summary>
    /// Trims surrounding whitespace, then removes the prefix with a case-insensitive match so
    /// "WhatsApp:" is removed too; the number itself is otherwise returned unchanged.
    /// </summary>
    private static string NormalizeToE164(string raw)
    {
        // Strip leading whatsapp: prefix if present.
        var s = raw.Trim();
        if (s.StartsWith("whatsapp:", System.StringComparison.OrdinalIgnoreCase)) s = s.Substring("whatsapp:".Length);
        return s;
    }
}

/// <summary>
/// EndpointUrlTemplate defaults to the Twilio Messages endpoint and must keep a {0} slot for the
/// account SID.
/// </summary>
public sealed class TwilioWhatsAppSenderOptions
{
    public string AccountSid { get; set; }
    public string AuthToken { get; set; }
    public string FromPhoneNumber { get; set; }

    public string EndpointUrlTemplate { get; set; } = "https://api.twilio.com/2010-04-01/Accounts/{0}/Messages.json";
}

public sealed class TwilioWhatsAppSendResult
{
    public bool IsSuccess { get; set; }
    public string StatusCode { get; set; }
    public string StatusMessage { get; set; }
    public string Sid { get; set; }
}

#endregion
