/*
 * Posts chat messages to the fixed OpenAI chat completions URL with the configured API key as a
 * bearer token and returns the first choice's trimmed text. Key and model are read from
 * AiChatSettings on every call: a blank key throws before any request is built, and a blank model
 * falls back to gpt-4o-mini. Non-success statuses become HttpRequestException with the response
 * body, empty replies return an empty string, and cancellation is logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obmerio.Generic.Ai.Models;
using Obmerio.Generic.Ai.Settings;

namespace Obmerio.Generic.Ai.Services;

public sealed class OpenAiChatClient : IAiChatClient
{
	/// <summary>
	/// Static because the URL never varies; only the key and model change from call to call.
	/// </summary>
	private static readonly Uri Endpoint = new Uri("https://api.openai.com/v1/chat/completions");

	private readonly HttpClient httpClient;

	private readonly AiChatSettings settings;

	private readonly ILogger<OpenAiChatClient> logger;

	public OpenAiChatClient(HttpClient httpClient, AiChatSettings settings, ILogger<OpenAiChatClient> logger)
	{
		this.httpClient = httpClient;
		this.settings = settings;
		this.logger = logger;
	}

	public async Task<string> GetCompletionAsync(IReadOnlyList<AiChatMessage> messages, CancellationToken cancellationToken)
	{
		var openAIApiKey = settings.OpenAIApiKey;
		if (string.IsNullOrWhiteSpace(openAIApiKey))
		{
			throw new InvalidOperationException("OpenAIApiKey is empty. Please set it in user settings (App.config).\n");
		}
		// Whitespace-only counts as unset, so an AiChatModel of "  " sends "gpt-4o-mini".
		string aiChatModel = (string.IsNullOrWhiteSpace(settings.AiChatModel) ? "gpt-4o-mini" : settings.AiChatModel);
		logger.LogDebug("Sending {MessageCount} message(s) to OpenAI model '{Model}'.", messages.Count, aiChatModel);
		using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Endpoint);
		// Set on this request instead of the shared client's default headers, so the key read on
		// this call is the one sent.
		request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", openAIApiKey);
		var payload = new
		{
			model = aiChatModel,
			messages = messages.Select(m => new
			{
				role = ToRole(m.Role),
				content = m.Content
			}).ToArray(),
			temperature = 0.2
		};
		request.Content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");
		try
		{
			using HttpResponseMessage response = await httpClient.SendAsync(request, cancellationToken);
			// The body is read before the status check so that error responses can be logged and
			// put into the exception message.
			string rawBody = await response.Content.ReadAsStringAsync(cancellationToken);
			if (!response.IsSuccessStatusCode)
			{
				logger.LogError("OpenAI request failed with status {StatusCode} ({ReasonPhrase}). Response body: {Body}", (int)response.StatusCode, response.ReasonPhrase, rawBody);
				throw new HttpRequestException($"OpenAI request failed: {(int)response.StatusCode} {response.ReasonPhrase}. Body: {rawBody}");
			}
			OpenAiChatResponse responsePayload = JsonSerializer.Deserialize<OpenAiChatResponse>(rawBody);
			string text = responsePayload?.Choices?.FirstOrDefault()?.Message?.Content;
			if (string.IsNullOrWhiteSpace(text))
			{
				logger.LogWarning("OpenAI returned an empty completion for model '{Model}'.", aiChatModel);
				return string.Empty;
			}
			logger.LogDebug("OpenAI completion received ({Length} chars).", text.Length);
			return text.Trim();
		}
		catch (OperationCanceledException)
		{
			logger.LogInformation("OpenAI request was cancelled.");
			throw;
		}
		catch (HttpRequestException)
		{
			throw;
		}
		catch (Exception ex)
		{
			// Anything else, such as a JsonException from a malformed body, is logged with its
			// stack trace and rethrown unchanged.
			logger.LogError(ex, "Unexpected error while calling OpenAI.");
			throw;
		}
	}

	private static string ToRole(AiChatRole role)
	{
		return role switch
		{
			AiChatRole.System => "system",
			AiChatRole.User => "user",
			AiChatRole.Assistant => "assistant",
			_ => "user"
		};
	}
}
