using Obmerio.FraudProtection.Abstractions;

namespace Obmerio.FraudProtection.Http;

/// <summary>
/// HTTP client contract for interacting with a remote Fraud Protection API.
/// </summary>
public interface IFraudProtectionApiClient
{
    /// <summary>
    /// Returns <c>true</c> when the entry matches a blacklist entry on the remote server.
    /// </summary>
    /// <param name="entry">The entry to check.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task<bool> IsBlacklistedAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds an entry to the remote blacklist.
    /// </summary>
    /// <param name="entry">The entry to add.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task AddToBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes an entry from the remote blacklist.
    /// </summary>
    /// <param name="entry">The entry to remove.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task RemoveFromBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns all known fraud entries from the remote API.
    /// </summary>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task<IReadOnlyList<FraudEntry>> GetBlacklistAsync(CancellationToken cancellationToken = default);
}
