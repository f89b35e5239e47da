/*
 * Turns domain fraud entries into JSON requests against four relative endpoints and maps the
 * replies back to domain types. Every call posts or gets through the injected HttpClient with one
 * shared serializer setup, and any non-success status surfaces as an exception instead of a false
 * or empty result. Check requests carry only identifiers, while add and remove send the full entry
 * shape built by ToDto.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obmerio.FraudProtection.Abstractions;
using Obmerio.FraudProtection.Http.Dto;

namespace Obmerio.FraudProtection.Http;

/// <summary>
/// HTTP client wrapper for the remote Fraud Protection API.
/// </summary>
public sealed class FraudProtectionApiClient : IFraudProtectionApiClient
{
    /// <summary>
    /// Web defaults give camelCase names and case-insensitive reading; null properties are left
    /// out, so a check with only PhoneNumber set sends just {"phoneNumber":...}.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    /// This class never disposes the client; it only uses it.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly ILogger<FraudProtectionApiClient> _logger;

    /// <summary>
    /// Initializes a new instance of <see cref="FraudProtectionApiClient"/>.
    /// </summary>
    /// <param name="httpClient">An <see cref="HttpClient"/> already configured with the base URL and auth.</param>
    /// <param name="logger">Optional logger (defaults to <see cref="NullLogger{T}.Instance"/>).</param>
    /// <exception cref="ArgumentNullException"><paramref name="httpClient"/> is <see langword="null"/>.</exception>
    public FraudProtectionApiClient(HttpClient httpClient, ILogger<FraudProtectionApiClient>? logger = null)
    {
        _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        _logger = logger ?? NullLogger<FraudProtectionApiClient>.Instance;
    }

    /// <inheritdoc />
    public async Task<bool> IsBlacklistedAsync(FraudEntry entry, CancellationToken cancellationToken = default)
    {
        // Only the five identifier fields go into a check, so FullName, Notes, Documents and the
        // dates have no effect on the result.
        var request = new FraudCheckRequest
        {
            NationalId = entry.NationalId,
            TaxNumber = entry.TaxNumber,
            PhoneNumber = entry.PhoneNumber,
            CardNumber = entry.CardNumber,
            AppId = entry.AppId
        };

        // The path is relative to BaseAddress; with a base ending in "/", "blacklist/check" is
        // appended to it rather than replacing its last segment.
        using var response = await _httpClient.PostAsJsonAsync("blacklist/check", request, JsonOptions, cancellationToken)
            .ConfigureAwait(false);
        // Throws before the body is read, so an error body is never parsed as a check result.
        response.EnsureSuccessStatusCode();

        var result = await response.Content.ReadFromJsonAsync<FraudCheckResponse>(JsonOptions, cancellationToken)
            .ConfigureAwait(false);

        // A JSON "null" body gives a null result and therefore counts as not blacklisted.
        return result?.IsBlacklisted ?? false;
    }

    /// <inheritdoc />
    public async Task AddToBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default)
    {
        var dto = ToDto(entry);

        _logger.LogInformation(
            "Sending add-to-blacklist request. FullName={FullName}, ExpiresAt={ExpiresAt}",
            entry.FullName,
            entry.ExpiresAt);

        // Add and remove post the same DTO shape, differing only by path.
        using var response = await _httpClient.PostAsJsonAsync("blacklist/add", dto, JsonOptions, cancellationToken)
            .ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
    }

    /// <inheritdoc />
    public async Task RemoveFromBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default)
    {
        var dto = ToDto(entry);

        _logger.LogInformation(
            "Sending remove-from-blacklist request. FullName={FullName}",
            entry.FullName);

        using var response = await _httpClient.PostAsJsonAsync("blacklist/remove", dto, JsonOptions, cancellationToken)
            .ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
    }

    /// <inheritdoc />
    public async Task<IReadOnlyList<FraudEntry>> GetBlacklistAsync(CancellationToken cancellationToken = default)
    {
        // GetFromJsonAsync also throws on a non-success status.
        var dtos = await _httpClient.GetFromJsonAsync<List<FraudEntryDto>>("blacklist", JsonOptions, cancellationToken)
            .ConfigureAwait(false);

        // Null and empty replies both return the shared empty array instead of allocating a list.
        if (dtos is null || dtos.Count == 0)
            return Array.Empty<FraudEntry>();

        return dtos.ConvertAll(d => d.ToFraudEntry());
    }

    /// <summary>
    /// Documents are copied into new DTOs, so entry.Documents must not be null or Select throws.
    /// </summary>
    private static FraudEntryDto ToDto(FraudEntry entry) => new()
    {
        FullName = entry.FullName,
        NationalId = entry.NationalId,
        TaxNumber = entry.TaxNumber,
        PhoneNumber = entry.PhoneNumber,
        CardNumber = entry.CardNumber,
        AppId = entry.AppId,
        Notes = entry.Notes,
        Documents = entry.Documents.Select(d => new FraudDocumentDto
        {
            DocumentNumber = d.DocumentNumber,
            Description = d.Description
        }).ToList(),
        AddedAt = entry.AddedAt,
        ExpiresAt = entry.ExpiresAt
    };
}
