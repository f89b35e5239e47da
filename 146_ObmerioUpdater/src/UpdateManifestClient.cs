/*
 * Downloads an update manifest over HTTP and deserializes its JSON body into an UpdateManifest. A
 * non-success status is logged and then raised as an HttpRequestException. A body that
 * deserializes to JSON null is logged and passed back as null, leaving the caller to handle it.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Obmerio.Updater;

public sealed class UpdateManifestClient : IUpdateManifestClient
{
    /// <summary>
    /// Shared across calls so the serializer's cached metadata is reused; web defaults expect
    /// camelCase JSON property names.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new(JsonSerializerDefaults.Web)
    {
        PropertyNameCaseInsensitive = true
    };

    private readonly HttpClient _httpClient;
    private readonly ILogger<UpdateManifestClient> _logger;

    public UpdateManifestClient(HttpClient httpClient, ILogger<UpdateManifestClient> logger)
    {
        _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public async Task<UpdateManifest> GetManifestAsync(Uri manifestUri, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(manifestUri);

        _logger.LogDebug("Fetching update manifest from {ManifestUri}", manifestUri);

        using var request = new HttpRequestMessage(HttpMethod.Get, manifestUri);

        // ResponseHeadersRead returns once headers arrive, so the body is streamed into the
        // deserializer instead of being buffered first.
        using var response = await _httpClient.SendAsync(
            request, 
            HttpCompletionOption.ResponseHeadersRead, 
            cancellationToken);

        if (!response.IsSuccessStatusCode)
        {
            _logger.LogWarning(
                "Manifest request failed with status {StatusCode} for {ManifestUri}",
                (int)response.StatusCode, manifestUri);

            // Logs first, then throws HttpRequestException carrying the status code.
            response.EnsureSuccessStatusCode();
        }

        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);

        var manifest = await JsonSerializer.DeserializeAsync<UpdateManifest>(
            stream,
            SerializerOptions,
            cancellationToken);

        if (manifest is null)
        {
            _logger.LogWarning("Manifest response was empty or could not be deserialized from {ManifestUri}", manifestUri);
        }
        else
        {
            _logger.LogDebug("Manifest fetched successfully. Latest version: {LatestVersion}", manifest.Version);
        }

        // May be null here; UpdateService checks for that.
        return manifest!;
    }
}
