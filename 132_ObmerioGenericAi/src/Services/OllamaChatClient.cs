/*
 * Sends chat messages to an Ollama server's OpenAI-compatible chat completions route and returns
 * the first choice's trimmed text. The base URL and model are read from the shared AiChatSettings
 * on every call, so a settings change takes effect on the next request. Each call builds a
 * non-streaming JSON payload, posts it through the injected HttpClient, turns non-success statuses
 * into HttpRequestException carrying the body, and returns an empty string when no text comes
 * back.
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

public sealed class OllamaChatClient : IAiChatClient
{
	private readonly HttpClient httpClient;

	private readonly AiChatSettings settings;

	private readonly ILogger<OllamaChatClient> logger;

	public OllamaChatClient(HttpClient httpClient, AiChatSettings settings, ILogger<OllamaChatClient> logger)
	{
		this.httpClient = httpClient;
		this.settings = settings;
		this.logger = logger;
	}

	public async Task<string> GetCompletionAsync(IReadOnlyList<AiChatMessage> messages, CancellationToken cancellationToken)
	{
		string baseUrl = settings.OllamaEndpoint?.Trim();
		if (string.IsNullOrWhiteSpace(baseUrl))
		{
			throw new InvalidOperationException("Ollama endpoint is empty. Please set it in user settings (AiSettings.OllamaEndpoint).");
		}
		string model = settings.OllamaModel;
		Uri endpoint = new Uri(baseUrl.TrimEnd('/') + "/v1/chat/completions");
		logger.LogDebug("Sending {MessageCount} message(s) to Ollama model '{Model}' at {BaseUrl}.", messages.Count, model, baseUrl);
		using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, endpoint);
		// stream = false asks for one complete JSON body, which the single Deserialize below
		// depends on; temperature 0.2 keeps replies low in variance.
		var payload = new
		{
			model = model,
			messages = messages.Select(m => new
			{
				role = ToRole(m.Role),
				content = m.Content
			}).ToArray(),
			temperature = 0.2,
			stream = false
		};
		request.Content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");
		try
		{
			using HttpResponseMessage response = await httpClient.SendAsync(request, cancellationToken);
			string rawBody = await response.Content.ReadAsStringAsync(cancellationToken);
			if (!response.IsSuccessStatusCode)
			{
				logger.LogError("Ollama request failed with status {StatusCode} ({ReasonPhrase}). Response body: {Body}", (int)response.StatusCode, response.ReasonPhrase, rawBody);
				throw new HttpRequestException($"Ollama request failed: {(int)response.StatusCode} {response.ReasonPhrase}. Body: {rawBody}");
			}
			OpenAiChatResponse responsePayload = JsonSerializer.Deserialize<OpenAiChatResponse>(rawBody);
			// Null propagation turns a null payload, missing or empty choices, or an absent
			// message into null, which the next branch reports as an empty completion.
			string text = responsePayload?.Choices?.FirstOrDefault()?.Message?.Content;
			if (string.IsNullOrWhiteSpace(text))
			{
				logger.LogWarning("Ollama returned an empty completion for model '{Model}'.", model);
				text = string.Empty;
			}
			else
			{
				logger.LogDebug("Ollama completion received ({Length} chars).", text.Length);
				text = text.Trim();
			}
			return text;
		}
		catch (OperationCanceledException)
		{
			logger.LogInformation("Ollama request was cancelled.");
			throw;
		}
		catch (HttpRequestException)
		{
			// Rethrown without logging, because a failure from the status check was already logged
			// just before it was thrown.
			throw;
		}
		catch (Exception ex)
		{
			logger.LogError(ex, "Unexpected error while calling Ollama.");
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
