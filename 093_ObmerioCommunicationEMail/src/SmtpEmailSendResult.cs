namespace Obmerio.Communication.EMail;

/// <summary>
/// Email send result (e.g. for SendAsync).
/// </summary>
public sealed class SmtpEmailSendResult
{
    /// <summary>
    /// Failures are reported here instead of being thrown from sending.
    /// </summary>
    public bool IsSuccess { get; init; }

    public string? Message { get; init; }

    /// <summary>
    /// Returns an empty string when no message was set.
    /// </summary>
    public override string ToString() => Message ?? string.Empty;
}
