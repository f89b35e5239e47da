namespace Obmerio.Communication;

/// <summary>
/// Represents the result of sending one message through a communication channel.
/// </summary>
public class CommunicationSendResult
{
    /// <summary>
    /// Gets or sets whether the message was sent successfully.
    /// </summary>
    public bool IsSuccess { get; init; }

    /// <summary>
    /// Gets or sets the communication channel code, for example <c>SMS</c> or <c>Email</c>.
    /// </summary>
    public string? Channel { get; init; }

    /// <summary>
    /// Gets or sets the recipient address, for example a phone number.
    /// </summary>
    public string? Recipient { get; init; }

    /// <summary>
    /// Gets or sets the message that was attempted.
    /// </summary>
    public string? Message { get; init; }

    /// <summary>
    /// Returns the message content, or an empty string when no message is set.
    /// </summary>
    public override string ToString() => Message ?? string.Empty;
}
