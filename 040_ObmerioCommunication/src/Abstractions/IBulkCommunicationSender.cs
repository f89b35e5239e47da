namespace Obmerio.Communication.Abstractions;

/// <summary>
/// Sends the same message to a collection of recipients through a communication channel.
/// </summary>
public interface IBulkCommunicationSender
{
    /// <summary>
    /// Gets the communication channel handled by this bulk sender.
    /// </summary>
    string Channel { get; }

    /// <summary>
    /// Sends the message to every recipient in the collection.
    /// Processing stops at the first cancellation request; all sends are attempted sequentially.
    /// </summary>
    /// <param name="recipients">Recipient identifiers, for example phone numbers or email addresses.</param>
    /// <param name="message">Message content to send.</param>
    /// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
    /// <returns>One result per recipient, in the same order as the input collection.</returns>
    Task<IReadOnlyList<CommunicationSendResult>> SendBulkAsync(IEnumerable<string> recipients, string message, CancellationToken cancellationToken = default);
}
