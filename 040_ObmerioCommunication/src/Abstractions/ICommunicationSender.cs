namespace Obmerio.Communication.Abstractions;

/// <summary>
/// Defines a generic communication sender abstraction.
/// </summary>
public interface ICommunicationSender
{
    /// <summary>
    /// Gets the communication channel, for example SMS or Email.
    /// </summary>
    string Channel { get; }

    /// <summary>
    /// Sends a message to a recipient.
    /// </summary>
    /// <param name="recipient">The recipient address, for example a phone number.</param>
    /// <param name="message">The message content.</param>
    /// <param name="cancellationToken">The operation cancellation token.</param>
    /// <returns>The send result.</returns>
    Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default);
}
