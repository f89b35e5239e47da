namespace Obmerio.Communication.Abstractions;

/// <summary>
/// Stores communication send logs for diagnostics, auditing, and post-processing.
/// </summary>
public interface ICommunicationSendLogStore
{
    /// <summary>
    /// Adds a new communication send log entry.
    /// </summary>
    /// <param name="log">Log entry to persist.</param>
    /// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
    /// <returns>A task that represents the saving operation.</returns>
    Task AddAsync(CommunicationSendLog log, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all stored communication send logs.
    /// </summary>
    /// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
    /// <returns>A task that returns a read-only list of send logs.</returns>
    Task<IReadOnlyList<CommunicationSendLog>> GetAllAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all send logs for a specific communication channel.
    /// </summary>
    /// <param name="channel">Communication channel identifier.</param>
    /// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
    /// <returns>A task that returns a read-only list of send logs.</returns>
    Task<IReadOnlyList<CommunicationSendLog>> GetByChannelAsync(string channel, CancellationToken cancellationToken = default);
}
