namespace Obmerio.Communication;

/// <summary>
/// Represents a single communication send attempt for audit and diagnostics purposes.
/// </summary>
public sealed class CommunicationSendLog
{
    /// <summary>
    /// Communication channel identifier.
    /// </summary>
    public required string Channel { get; init; }

    /// <summary>
    /// Recipient identifier on the given channel.
    /// </summary>
    public required string Recipient { get; init; }

    /// <summary>
    /// Message content that was sent.
    /// </summary>
    public required string Message { get; init; }

    /// <summary>
    /// Indicates whether the message was sent successfully.
    /// </summary>
    public required bool IsSuccess { get; init; }

    /// <summary>
    /// UTC timestamp when the message was attempted.
    /// </summary>
    public required DateTimeOffset SentAt { get; init; }

    /// <summary>
    /// Optional error detail when sending failed.
    /// </summary>
    public string? ErrorMessage { get; init; }
}
