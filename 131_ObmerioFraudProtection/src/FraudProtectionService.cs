using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.FraudProtection.Abstractions;
using Obmerio.FraudProtection.Http;

namespace Obmerio.FraudProtection;

/// <summary>
/// Fraud protection service backed by a remote Fraud Protection API.
/// </summary>
/// <remarks>
/// Create instances via <see cref="ObmerioFraudProtectionModule"/> (which wires an
/// <see cref="IFraudProtectionApiClient"/> from the configured <see cref="FraudProtectionApiOptions"/>) and
/// use them through dependency injection wherever possible.
/// </remarks>
public sealed class FraudProtectionService : IFraudProtectionService
{
    /// <summary>
    /// Thin pass-through: every call goes straight to the API client, so HTTP and deserialization
    /// exceptions reach the caller unchanged.
    /// </summary>
    private readonly IFraudProtectionApiClient _apiClient;
    private readonly ILogger<FraudProtectionService> _logger;

    /// <param name="apiClient">HTTP client used to communicate with the remote API.</param>
    /// <param name="logger">Optional logger (defaults to <see cref="NullLogger{T}.Instance"/>).</param>
    /// <exception cref="ArgumentNullException"><paramref name="apiClient"/> is <see langword="null"/>.</exception>
    public FraudProtectionService(IFraudProtectionApiClient apiClient, ILogger<FraudProtectionService>? logger = null)
    {
        _apiClient = apiClient ?? throw new ArgumentNullException(nameof(apiClient));
        // Falling back to the null logger lets the log calls below run without null checks.
        _logger = logger ?? NullLogger<FraudProtectionService>.Instance;
    }

    /// <inheritdoc />
    public Task<bool> IsBlacklistedAsync(FraudEntry entry, CancellationToken cancellationToken = default)
        => _apiClient.IsBlacklistedAsync(entry, cancellationToken);

    /// <inheritdoc />
    public Task AddToBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default)
    {
        // Only the name and expiry are logged; identifiers such as national ID, tax, phone and
        // card numbers stay out of the log. Keep it that way when adding fields.
        _logger.LogInformation(
            "Adding to remote fraud blacklist. FullName={FullName}, ExpiresAt={ExpiresAt}",
            entry.FullName,
            entry.ExpiresAt);

        return _apiClient.AddToBlacklistAsync(entry, cancellationToken);
    }

    /// <inheritdoc />
    public Task RemoveFromBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default)
    {
        // Logged before the request, so this line appears even when the removal then fails.
        _logger.LogInformation(
            "Removing from remote fraud blacklist. FullName={FullName}",
            entry.FullName);

        return _apiClient.RemoveFromBlacklistAsync(entry, cancellationToken);
    }

    /// <inheritdoc />
    public Task<IReadOnlyList<FraudEntry>> GetBlacklistAsync(CancellationToken cancellationToken = default)
        => _apiClient.GetBlacklistAsync(cancellationToken);

    /// <inheritdoc />
    public async Task SyncAsync(CancellationToken cancellationToken = default)
    {
        _logger.LogInformation("Syncing fraud blacklist from remote API.");
        // The returned list is discarded; a sync here only proves the remote list can be fetched
        // and nothing is stored or returned.
        await _apiClient.GetBlacklistAsync(cancellationToken).ConfigureAwait(false);
        // Skipped when the fetch throws, so its presence means the fetch succeeded.
        _logger.LogInformation("Fraud blacklist sync completed.");
    }
}
