/*
 * Sends a conversation to an Azure OpenAI chat-completions deployment and returns the assistant's
 * reply text. GetCompletionAsync reads the key, endpoint and deployment from the shared settings
 * on every call, builds the deployment URL and serializes the messages with a fixed low
 * temperature. It then posts them with the injected HttpClient. A non-success status is logged and
 * thrown with the response body. A success is parsed for the first choice's message content, which
 * is returned trimmed, or as an empty string when blank. Because settings are read per call,
 * changes to them take effect on the next request.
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
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.Generic.Ai.Models;
using Obmerio.Generic.Ai.Settings;

namespace Obmerio.Generic.Ai.Services
{
    /// <summary>
    /// Azure OpenAI chat-completions client using direct HTTP calls to the
    /// Azure OpenAI REST API (https://{endpoint}/openai/deployments/{deployment}).
    /// Authenticates via the `api-key` header. API key, endpoint, and deployment
    /// are read from <see cref="AiChatSettings"/> (App.config user settings).
    /// </summary>
    public sealed class AzureOpenAiChatClient : IAiChatClient
    {
        private readonly HttpClient httpClient;
        private readonly AiChatSettings settings;
        private readonly ILogger<AzureOpenAiChatClient> logger;

        public AzureOpenAiChatClient(
            HttpClient httpClient,
            AiChatSettings settings,
            ILogger<AzureOpenAiChatClient> logger)
        {
            this.httpClient = httpClient;
            this.settings = settings;
            this.logger = logger;
        }

        /// <summary>
        /// Throws InvalidOperationException before any network call if the key, endpoint or
        /// deployment is null or whitespace; the checks run in that order, so only the first
        /// missing value is reported.
        /// </summary>
        public async Task<string> GetCompletionAsync(
            IReadOnlyList<AiChatMessage> messages,
            CancellationToken cancellationToken)
        {
            var apiKey = settings.AzureOpenAIApiKey;
            if (string.IsNullOrWhiteSpace(apiKey))
                throw new InvalidOperationException("AzureOpenAIApiKey is empty. Please set it in user settings (App.config).");

            // A trailing slash is trimmed so the path joins cleanly; an endpoint ending in "/"
            // would otherwise give "//openai" in the URL.
            var endpoint = settings.AzureOpenAIEndpoint?.TrimEnd('/');
            if (string.IsNullOrWhiteSpace(endpoint))
                throw new InvalidOperationException("AzureOpenAIEndpoint is empty. Please set it in user settings (App.config).");

            var deployment = settings.AzureOpenAIDeployment;
            if (string.IsNullOrWhiteSpace(deployment))
                throw new InvalidOperationException("AzureOpenAIDeployment is empty. Please set it in user settings (App.config).");

            // Falls back to a built-in API version when the setting is blank.
            var apiVersion = string.IsNullOrWhiteSpace(settings.AzureOpenAIApiVersion)
                ? "2024-12-01-preview"
                : settings.AzureOpenAIApiVersion;

            var url = new Uri(
                $"{endpoint}/openai/deployments/{deployment}/chat/completions?api-version={apiVersion}");

            logger.LogDebug(
                "Sending {MessageCount} message(s) to Azure OpenAI deployment '{Deployment}'.",
                messages.Count, deployment);

            using var request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Headers.Add("api-key", apiKey);
            request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            // With default System.Text.Json options the anonymous property names serialize as
            // written, giving lowercase messages, role, content and temperature fields.
            var payload = new
            {
                messages = messages.Select(m => new
                {
                    role = ToRole(m.Role),
                    content = m.Content
                }).ToArray(),
                temperature = 0.2
            };

            request.Content = new StringContent(
                JsonSerializer.Serialize(payload),
                Encoding.UTF8,
                "application/json");

            try
            {
                using var response = await httpClient.SendAsync(request, cancellationToken);
                var rawResponse = await response.Content.ReadAsStringAsync(cancellationToken);

                if (!response.IsSuccessStatusCode)
                {
                    logger.LogError(
                        "Azure OpenAI request failed with status {StatusCode} ({ReasonPhrase}). Response body: {Body}",
                        (int)response.StatusCode, response.ReasonPhrase, rawResponse);
                    throw new HttpRequestException(
                        $"Azure OpenAI request failed: {(int)response.StatusCode} {response.ReasonPhrase}. Body: {rawResponse}");
                }

                // Only the first choice is read; a missing choices array, message or content
                // yields null rather than an exception.
                var parsed = JsonSerializer.Deserialize<OpenAiChatResponse>(rawResponse);
                var raw = parsed?.Choices?.FirstOrDefault()?.Message?.Content;

                if (string.IsNullOrWhiteSpace(raw))
                {
                    logger.LogWarning(
                        "Azure OpenAI returned an empty completion for deployment '{Deployment}'.",
                        deployment);
                    return string.Empty;
                }

                logger.LogDebug("Azure OpenAI completion received ({Length} chars).", raw.Length);
                // The length logged above is of the untrimmed text.
                return raw.Trim();
            }
            catch (OperationCanceledException)
            {
                logger.LogInformation("Azure OpenAI request was cancelled.");
                throw;
            }
            catch (HttpRequestException)
            {
                // Rethrown without logging so the general handler below does not log it again; the
                // non-success case was already logged before its throw.
                throw;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Unexpected error while calling Azure OpenAI.");
                throw;
            }
        }

        /// <summary>
        /// Unknown role values fall back to "user".
        /// </summary>
        private static string ToRole(AiChatRole role) => role switch
        {
            AiChatRole.System => "system",
            AiChatRole.User => "user",
            AiChatRole.Assistant => "assistant",
            _ => "user"
        };
    }
}
