/*
 * Sends one SMS order to an HTTP JSON endpoint and turns the reply into a TopluSmsApiSendResult.
 * SendAsync checks the text and recipients, then builds the payload from the credentials in
 * TopluSmsApiSenderOptions and posts it. It reads the whole body as text and tries typed
 * deserialization first. Wherever the status code or order id is still blank, it walks the body
 * again with JsonDocument, using GetJsonValueAsString to read numbers and other value kinds as
 * strings. The static JsonOptions is used both for writing the request and for reading the
 * response.
 */
namespace Obmerio.Communication.TopluSms;

using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

public sealed class TopluSmsApiSender
{
    private readonly HttpClient _httpClient;
    private readonly TopluSmsApiSenderOptions _options;
    private readonly IClock _clock;

    private ITranslationSource L { get; set; }

    public TopluSmsApiSender(HttpClient httpClient, TopluSmsApiSenderOptions options, ITranslationSource l, IClock clock = null)
    {
        this._httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        this._options = options ?? throw new ArgumentNullException(nameof(options));
        this._clock = clock ?? new SystemClock();
        this.L = l ?? throw new ArgumentNullException(nameof(l));

        // This check runs after L is assigned because the error text comes from it. The default
        // options already carry a URL, so it fails only when EndpointUrl was blanked.
        if (string.IsNullOrWhiteSpace(this._options.EndpointUrl))
            throw new ArgumentException(this.L["TopluSmsApiEndpointRequired"], nameof(options));
    }

    public async Task<TopluSmsApiSendResult> SendAsync(
        string text,
        IEnumerable<string> phoneNumbers,
        DateTimeOffset? sendAt = null,
        CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(text))
            throw new ArgumentException(this.L["TopluSmsApiTextRequired"], nameof(text));

        if (phoneNumbers is null)
            throw new ArgumentNullException(nameof(phoneNumbers), this.L["TopluSmsApiRecipientsRequired"]);

        // The loop enumerates the input once and keeps the non-blank entries in their given order,
        // duplicates included. For example, [" ", "a", "a"] leaves two numbers.
        var numbers = new List<string>();

        foreach (var phone in phoneNumbers)
        {
            if (!string.IsNullOrWhiteSpace(phone))
                numbers.Add(phone);
        }

        // The count is taken after filtering, so an input where every entry is blank is rejected
        // in the same way as an empty one.
        if (numbers.Count == 0)
            throw new ArgumentException(this.L["TopluSmsApiRecipientsRequired"], nameof(phoneNumbers));

        var payload = this.CreateRequestPayload(text, numbers, sendAt);

        using var request = new HttpRequestMessage(HttpMethod.Post, this._options.EndpointUrl)
        {
            Content = JsonContent.Create(payload, options: JsonOptions)
        };

        // The HTTP status is not checked here. Error responses are read and parsed like any other
        // and only supply StatusCode when the body has none.
        using var response = await this._httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
        var rawResponse = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

        TopluSmsApiResponseRoot parsed = null;

        try
        {
            // A numeric code such as 200 cannot bind to the string Code, so this call throws and
            // parsed stays null. The JsonDocument pass below then recovers the code as "200".
            parsed = JsonSerializer.Deserialize<TopluSmsApiResponseRoot>(rawResponse, JsonOptions);
        }
        catch
        {
            // The API can occasionally return a non-JSON or differently shaped payload.
        }

        var statusCode = parsed?.Response?.Status?.Code;
        var statusMessage = parsed?.Response?.Status?.Message;

        // The fallback overwrites statusCode but keeps a message that was already set. If the body
        // is not JSON, Parse throws and both values stay null.
        if (string.IsNullOrWhiteSpace(statusCode))
        {
            try
            {
                using var document = JsonDocument.Parse(rawResponse);
                if (document.RootElement.TryGetProperty("response", out var responseElement) &&
                    responseElement.TryGetProperty("status", out var statusElement))
                {
                    if (statusElement.TryGetProperty("code", out var codeElement))
                        statusCode = GetJsonValueAsString(codeElement);

                    if (statusElement.TryGetProperty("message", out var messageElement) &&
                        statusMessage is null)
                        statusMessage = GetJsonValueAsString(messageElement);
                }
            }
            catch
            {
            }
        }

        // Success depends only on the code in the body, compared ordinally. "200" counts, but "
        // 200" or a missing code does not.
        var isSuccess = string.Equals(statusCode, "200", StringComparison.Ordinal);
        var orderId = parsed?.Response?.Order?.Id;

        if (string.IsNullOrWhiteSpace(orderId))
        {
            try
            {
                using var document = JsonDocument.Parse(rawResponse);
                if (document.RootElement.TryGetProperty("response", out var responseElement) &&
                    responseElement.TryGetProperty("order", out var orderElement) &&
                    orderElement.TryGetProperty("id", out var orderIdElement))
                {
                    orderId = GetJsonValueAsString(orderIdElement);
                }
            }
            catch
            {
                // OrderId is optional diagnostic data. The response can be successful even if this shape changes.
            }
        }

        // When the body yields no code, StatusCode falls back to the numeric HTTP status, for
        // example 502 becomes "502". StatusMessage falls back to the whole raw body.
        return new TopluSmsApiSendResult
        {
            IsSuccess = isSuccess,
            StatusCode = statusCode ?? ((int)response.StatusCode).ToString(),
            StatusMessage = statusMessage ?? rawResponse,
            OrderId = orderId
        };
    }

    /// <summary>
    /// Integers that fit in Int64 become plain decimal strings, so 200 gives "200". Other numbers,
    /// objects and arrays come back as raw JSON text, and JSON null gives null.
    /// </summary>
    private static string GetJsonValueAsString(JsonElement element)
    {
        return element.ValueKind switch
        {
            JsonValueKind.String => element.GetString(),
            JsonValueKind.Number => element.TryGetInt64(out var longValue) ? longValue.ToString() : element.GetRawText(),
            JsonValueKind.True => "true",
            JsonValueKind.False => "false",
            JsonValueKind.Null => null,
            JsonValueKind.Undefined => null,
            _ => element.GetRawText()
        };
    }

    private object CreateRequestPayload(string text, List<string> numbers, DateTimeOffset? sendAt)
    {
        // Without sendAt the list is empty and is sent as [], which WhenWritingNull does not drop.
        // Otherwise the time is converted to the machine's local zone and formatted day-first. The
        // '/' in the pattern becomes the current culture's date separator.
        string[] schedule = sendAt == null
            ? Array.Empty<string>()
            : new[] { sendAt.Value.ToLocalTime().ToString("dd/MM/yyyy HH:mm") };

        // The member names of this anonymous object are the wire names. The Web defaults
        // camel-case them, which leaves these lowercase names unchanged.
        return new
        {
            request = new
            {
                authentication = new
                {
                    key = this._options.Key,
                    hash = this._options.Hash
                },
                order = new
                {
                    sender = this._options.Sender,
                    sendDateTime = schedule,
                    iys = this._options.Iys ? "1" : "0",
                    iysList = this._options.Iys ? this._options.IysList : null,
                    message = new
                    {
                        text = text,
                        receipents = new
                        {
                            number = numbers
                        }
                    }
                }
            }
        };
    }

    /// <summary>
    /// The Web defaults give camelCase naming and case-insensitive matching when reading. Null
    /// values are omitted only when writing.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    /// These classes give a typed view of {response:{status:{code,message},order:{id}}}. Any level
    /// is null when the body lacks it.
    /// </summary>
    private sealed class TopluSmsApiResponseRoot
    {
        [JsonPropertyName("response")]
        public TopluSmsApiResponse Response { get; set; }
    }

    private sealed class TopluSmsApiResponse
    {
        [JsonPropertyName("status")]
        public TopluSmsApiStatus Status { get; set; }

        [JsonPropertyName("order")]
        public TopluSmsApiOrder Order { get; set; }
    }

    private sealed class TopluSmsApiStatus
    {
        [JsonPropertyName("code")]
        public string Code { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }
    }

    private sealed class TopluSmsApiOrder
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }
    }
}

public sealed class TopluSmsApiSenderOptions
{
    public string Key { get; set; }
    public string Hash { get; set; }
    public string Sender { get; set; }

    /// <summary>
    /// Iys defaults to true, so iysList is sent unless this is turned off.
    /// </summary>
    public bool Iys { get; set; } = true;

    public string IysList { get; set; } = "BIREYSEL";

    public string EndpointUrl { get; set; } = "https://api.iletimerkezi.com/v1/send-sms/json";
}

public sealed class TopluSmsApiSendResult
{
    public bool IsSuccess { get; init; }
    public string StatusCode { get; init; }
    public string StatusMessage { get; init; }
    public string OrderId { get; init; }

    /// <summary>
    /// Produces text such as "200: message (OrderId=...)". A null OrderId prints as empty.
    /// </summary>
    public override string ToString() => $"{this.StatusCode}: {this.StatusMessage} (OrderId={this.OrderId})";
}
