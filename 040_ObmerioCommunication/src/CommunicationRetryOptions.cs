namespace Obmerio.Communication;

/// <summary>
/// Options controlling retry and exponential back-off behaviour for communication messages.
/// </summary>
public sealed class CommunicationRetryOptions
{
    /// <summary>
    /// Maximum number of attempts (including the first) before giving up. Must be at least 1.
    /// </summary>
    public int MaxAttempts { get; init; } = 3;

    /// <summary>
    /// Initial delay before the second attempt; subsequent delays are multiplied by <see cref="BackoffMultiplier"/>.
    /// </summary>
    public TimeSpan InitialDelay { get; init; } = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// Multiplier applied to the previous delay for each successive retry.
    /// A value of 2 produces classic exponential back-off (e.g. 500 ms → 1 s → 2 s …).
    /// </summary>
    public double BackoffMultiplier { get; init; } = 2.0;

    /// <summary>
    /// Upper bound on the per-attempt delay, preventing unbounded waiting.
    /// </summary>
    public TimeSpan MaxDelay { get; init; } = TimeSpan.FromSeconds(30);
}
