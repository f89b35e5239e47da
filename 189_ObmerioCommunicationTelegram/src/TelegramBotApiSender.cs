/*
 * Sends one text message through the Telegram Bot API over HTTP and reports how it went. SendAsync
 * checks the text, token and chat id, posts a JSON body built from the private request class, then
 * reads the reply into the private response classes. The parsed ok flag and the HTTP status decide
 * success. The file also holds a small bindable model for a chat id and message text.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Core.Common;

namespace Obmerio.Communication.Telegram;

public sealed class TelegramBotApiSender
{
	/// <summary>
	/// Web defaults apply, but the JsonPropertyName attributes on the private classes fix the
	/// snake_case names, and null properties are left out of the request.
	/// </summary>
	private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
	{
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
	};

	private readonly HttpClient httpClient;
	private readonly TelegramBotApiSenderOptions options;
	private ITranslationSource L { get; }

	public TelegramBotApiSender(HttpClient httpClient, TelegramBotApiSenderOptions options, ITranslationSource l)
	{
		this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
		this.options = options ?? throw new ArgumentNullException(nameof(options));
		L = l ?? throw new ArgumentNullException(nameof(l));
	}

	public async Task<TelegramBotApiSendResult> SendAsync(string text, string chatId = null, CancellationToken cancellationToken = default)
	{
		if (string.IsNullOrWhiteSpace(text))
			throw new ArgumentException(L["TelegramBotApiTextRequired"], nameof(text));

		if (string.IsNullOrWhiteSpace(options.BotToken))
			throw new ArgumentException(L["TelegramBotApiBotTokenRequired"], nameof(options.BotToken));

		// An empty or whitespace chatId falls back to options.DefaultChatId, so chatId " " with
		// default "123" sends to "123"; the exception below is thrown only when both are blank.
		var resolvedChatId = string.IsNullOrWhiteSpace(chatId) ? options.DefaultChatId : chatId;
		if (string.IsNullOrWhiteSpace(resolvedChatId))
			throw new ArgumentException(L["TelegramBotApiChatIdRequired"], nameof(chatId));

		// The token fills placeholder {0}, so the default template gives
		// .../bot<token>/sendMessage.
		var endpoint = string.Format(options.EndpointUrlTemplate, options.BotToken);
		using var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
		{
			Content = JsonContent.Create(new TelegramSendMessageRequest
			{
				ChatId = resolvedChatId,
				Text = text,
				DisableWebPagePreview = true
			}, options: JsonOptions)
		};

		using var response = await httpClient
			.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken)
			.ConfigureAwait(false);

		// The body is read as text before parsing so it can still be returned when it is not the
		// expected JSON.
		var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
		string apiDescription = null;
		long? messageId = null;
		bool? ok = null;
		try
		{
			var parsed = JsonSerializer.Deserialize<TelegramSendMessageResponse>(body, JsonOptions);
			ok = parsed?.Ok;
			apiDescription = parsed?.Description;
			messageId = parsed?.Result?.MessageId;
		}
		catch
		{
			// Keep raw body if Telegram response shape changed.
		}

		// Success needs a 2xx status and ok not false: a 200 with ok false fails, while ok null
		// (absent or unparsed) leaves the decision to the status code alone.
		var isSuccess = response.IsSuccessStatusCode && ok != false;
		return new TelegramBotApiSendResult
		{
			IsSuccess = isSuccess,
			StatusCode = ((int)response.StatusCode).ToString(),
			StatusMessage = apiDescription ?? body,
			MessageId = messageId
		};
	}

	private sealed class TelegramSendMessageRequest
	{
		[JsonPropertyName("chat_id")]
		public string ChatId { get; set; }

		[JsonPropertyName("text")]
		public string Text { get; set; }

		[JsonPropertyName("disable_web_page_preview")]
		public bool? DisableWebPagePreview { get; set; }
	}

	private sealed class TelegramSendMessageResponse
	{
		[JsonPropertyName("ok")]
		public bool? Ok { get; set; }

		[JsonPropertyName("description")]
		public string Description { get; set; }

		[JsonPropertyName("result")]
		public TelegramMessageResult Result { get; set; }
	}

	private sealed class TelegramMessageResult
	{
		[JsonPropertyName("message_id")]
		public long? MessageId { get; set; }
	}
}


/// <summary>
/// Bindable form model for the chat id and text entered for a Bot API send.
/// </summary>
public class TelegramBotApiSenderModel : Obmerio.Core.ViewModels.BindableBase
{
	private string chatId;
	private string messageText;

	public string ChatId
	{
		get => chatId;
		set => SetProperty(ref chatId, value);
	}

	public string MessageText
	{
		get => messageText;
		set => SetProperty(ref messageText, value);
	}
}
