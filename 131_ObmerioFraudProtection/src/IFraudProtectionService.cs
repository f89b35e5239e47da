using Obmerio.FraudProtection.Abstractions;

namespace Obmerio.FraudProtection;

/// <summary>
/// Contract for projects that integrate with the remote Fraud Protection API (fraud list management).
/// </summary>
/// <remarks>
/// Register an implementation via <see cref="ObmerioFraudProtectionModule"/>; the module wires an
/// <see cref="Http.IFraudProtectionApiClient"/> and exposes <see cref="IFraudProtectionService"/> as a singleton.
/// </remarks>
public interface IFraudProtectionService
{
    /// <summary>
    /// Returns <c>true</c> when the entry matches an entry in the remote fraud blacklist.
    /// </summary>
    /// <param name="entry">The entry to check.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task<bool> IsBlacklistedAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds an entry to the remote fraud blacklist.
    /// </summary>
    /// <param name="entry">The entry to add.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task AddToBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes an entry from the remote fraud blacklist.
    /// </summary>
    /// <param name="entry">The entry to remove.</param>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task RemoveFromBlacklistAsync(FraudEntry entry, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns all known fraud entries from the remote API.
    /// </summary>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    Task<IReadOnlyList<FraudEntry>> GetBlacklistAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Synchronizes with the remote API.
    /// </summary>
    /// <param name="cancellationToken">Token to cancel the request.</param>
    /// <remarks>
    /// In the current HTTP implementation this fetches the server's full blacklist via <see cref="GetBlacklistAsync"/>
    /// without persisting it locally; callers that need a local cache should track that themselves.
    /// </remarks>
    Task SyncAsync(CancellationToken cancellationToken = default);
}
