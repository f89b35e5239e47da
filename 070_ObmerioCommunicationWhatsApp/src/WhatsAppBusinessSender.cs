/*
 * Sends one WhatsApp text message to the configured messages endpoint and turns the HTTP reply
 * into a WhatsAppBusinessSendResult. SendTextAsync validates its arguments and the shared options,
 * then builds a bearer-authorized JSON request. It sends the request with the injected HttpClient
 * and reads the body, picking out a message ID or error text when one is present. Validation
 * messages come from the translation source by key.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Obmerio.Core.Common;

namespace Obmerio.Communication.WhatsApp;

public sealed class WhatsAppBusinessSender
{
    private readonly HttpClient httpClient;
    private readonly WhatsAppBusinessSenderOptions options;

    /// <summary>
    /// A null for any of the three dependencies throws ArgumentNullException, so later members use
    /// them without checks.
    /// </summary>
    public WhatsAppBusinessSender(HttpClient httpClient, WhatsAppBusinessSenderOptions options, ITranslationSource l)
    {
        this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        this.options = options ?? throw new ArgumentNullException(nameof(options));
        L = l ?? throw new ArgumentNullException(nameof(l));
    }

    private ITranslationSource L { get; }

    public async Task<WhatsAppBusinessSendResult> SendTextAsync(
        string text,
        string toPhoneNumber,
        CancellationToken cancellationToken = default)
    {
        // Checks run in the order text, recipient, phone number ID, access token. The first blank
        // value throws a localized ArgumentException before any network call.
        if (string.IsNullOrWhiteSpace(text)) throw new ArgumentException(L["WhatsAppBusinessTextRequired"], nameof(text));
        if (string.IsNullOrWhiteSpace(toPhoneNumber)) 
            throw new ArgumentException(L["WhatsAppBusinessRecipientRequired"], nameof(toPhoneNumber));
        if (string.IsNullOrWhiteSpace(options.PhoneNumberId)) 
            throw new ArgumentException(L["WhatsAppBusinessPhoneNumberIdRequired"], nameof(options.PhoneNumberId));
        if (string.IsNullOrWhiteSpace(options.AccessToken)) 
            throw new ArgumentException(L["WhatsAppBusinessAccessTokenRequired"],  nameof(options.AccessToken));

        var apiVersion = string.IsNullOrWhiteSpace(options.ApiVersion) ? "v19.0" : options.ApiVersion;
        var url = $"{options.BaseUrl.TrimEnd('/')}/{apiVersion.TrimStart('/')}/{options.PhoneNumberId}/messages";

        using var request = new HttpRequestMessage(HttpMethod.Post, url);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", options.AccessToken);

        var payload = new
        {
            messaging_product = "whatsapp",
            to = NormalizeToE164(toPhoneNumber),
            type = "text",
            text = new { body = text },
        };

        request.Content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");

        // The body is read in full after the headers arrive. Send failures and cancellation are
        // not caught here and reach the caller.
        using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken)
            .ConfigureAwait(false);

        var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

        string? messageId = null;
        string? errorMessage = null;

        // A success reply yields messages[0].id, and an error reply yields error.message. An empty
        // or non-JSON body throws inside the try and leaves both null.
        try
        {
            using var doc = JsonDocument.Parse(body);
            if (doc.RootElement.TryGetProperty("messages", out var messagesEl)
                && messagesEl.ValueKind == JsonValueKind.Array
                && messagesEl.GetArrayLength() > 0
                && messagesEl[0].TryGetProperty("id", out var idEl))
            {
                messageId = idEl.GetString();
            }
            if (doc.RootElement.TryGetProperty("error", out var errorEl)
                && errorEl.TryGetProperty("message", out var msgEl))
            {
                errorMessage = msgEl.GetString();
            }
        }
        catch
        {
            // best-effort parse; raw body still in result.StatusMessage fallback below
        }

        // IsSuccess follows only the HTTP status, so a failing status is returned rather than
        // thrown. StatusMessage falls back to the raw body.
        return new WhatsAppBusinessSendResult
        {
            IsSuccess = response.IsSuccessStatusCode,
            StatusCode = ((int)response.StatusCode).ToString(),
            StatusMessage = errorMessage ?? body,
            MessageId = messageId,
        };
    }

    /// <summary>
    /// Only trims and strips a case-insensitive "whatsapp:" prefix, so " WhatsApp:+15551234 "
    /// becomes "+15551234".
    /// </summary>
    private static string NormalizeToE164(string raw)
    {
        var t = raw.Trim();
        if (t.StartsWith("whatsapp:", StringComparison.OrdinalIgnoreCase))
            t = t["whatsapp:".Length..];
        return t;
    }
}
