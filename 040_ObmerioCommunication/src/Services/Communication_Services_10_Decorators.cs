/*
 * Provides two ICommunicationSender decorators that pass Channel through from the wrapped sender.
 * RetryCommunicationSender repeats a failing send with growing delays and turns exceptions into
 * failure results. LoggingCommunicationSender writes a warning for each failed result and one
 * CommunicationSendLog for each call that returns. With logging wrapped around retry, as the
 * module registers them, one log entry records the final outcome of all attempts.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Communication.Abstractions;

namespace Obmerio.Communication.Services;

/// <summary>
/// Decorates an <see cref="ICommunicationSender"/> with structured logging and optional persistence.
/// On every call it logs failures and appends a <see cref="CommunicationSendLog"/> record
/// to the given <see cref="ICommunicationSendLogStore"/>.
/// </summary>
public sealed class LoggingCommunicationSender : ICommunicationSender
{
    private readonly ICommunicationSender _inner;
    private readonly ICommunicationSendLogStore _logStore;
    private readonly ILogger<LoggingCommunicationSender> _logger;

    public LoggingCommunicationSender(
        ICommunicationSender inner,
        ICommunicationSendLogStore logStore,
        ILogger<LoggingCommunicationSender>? logger = null)
    {
        ArgumentNullException.ThrowIfNull(inner);
        ArgumentNullException.ThrowIfNull(logStore);

        _inner = inner;
        _logStore = logStore;
        _logger = logger ?? NullLogger<LoggingCommunicationSender>.Instance;
    }

    public string Channel => _inner.Channel;

    /// <inheritdoc />
    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        // If the inner sender throws, the exception leaves here and no log record is written.
        var result = await _inner.SendAsync(recipient, message, cancellationToken).ConfigureAwait(false);

        if (!result.IsSuccess)
        {
            _logger.LogWarning(
                "Communication send failed. Channel={Channel}, Recipient={Recipient}, Error={Error}",
                Channel, recipient, result.Message);
        }

        // SentAt is taken after the inner call returns, so with retries inside it marks the end of
        // the last attempt, not the first.
        var log = new CommunicationSendLog
        {
            Channel = Channel,
            Recipient = recipient,
            Message = message,
            IsSuccess = result.IsSuccess,
            SentAt = DateTimeOffset.UtcNow,
            ErrorMessage = result.IsSuccess ? null : result.Message
        };

        // A store failure is logged and swallowed so the caller still gets the send result; a
        // cancelled store call is swallowed the same way.
        try
        {
            await _logStore.AddAsync(log, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception logEx)
        {
            _logger.LogError(logEx,
                "Failed to persist communication send log. Channel={Channel}, Recipient={Recipient}",
                Channel, recipient);
        }

        return result;
    }
}

/// <summary>
/// Decorates an <see cref="ICommunicationSender"/> with automatic retry and exponential back-off.
/// The underlying sender is called up to <see cref="CommunicationRetryOptions.MaxAttempts"/> times
/// whenever it returns a failure result or throws an exception.
/// </summary>
public sealed class RetryCommunicationSender : ICommunicationSender
{
    private readonly ICommunicationSender _inner;
    private readonly CommunicationRetryOptions _options;
    private readonly ILogger<RetryCommunicationSender> _logger;

    public RetryCommunicationSender(
        ICommunicationSender inner,
        CommunicationRetryOptions? options = null,
        ILogger<RetryCommunicationSender>? logger = null)
    {
        ArgumentNullException.ThrowIfNull(inner);

        _inner = inner;
        _options = options ?? new CommunicationRetryOptions();
        _logger = logger ?? NullLogger<RetryCommunicationSender>.Instance;
    }

    public string Channel => _inner.Channel;

    /// <inheritdoc />
    public async Task<CommunicationSendResult> SendAsync(string recipient, string message, CancellationToken cancellationToken = default)
    {
        // Each attempt assigns this before it is read, either from the inner sender or from a
        // caught exception.
        CommunicationSendResult result = null!;
        var delay = _options.InitialDelay;

        for (int attempt = 1; attempt <= _options.MaxAttempts; attempt++)
        {
            try
            {
                result = await _inner.SendAsync(recipient, message, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown at once, without retrying and without being turned into
                // a failure result.
                _logger.LogInformation(
                    "Send attempt {Attempt}/{MaxAttempts} was cancelled. Channel={Channel}",
                    attempt, _options.MaxAttempts, Channel);
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,
                    "Send attempt {Attempt}/{MaxAttempts} threw an exception. Channel={Channel}, Recipient={Recipient}",
                    attempt, _options.MaxAttempts, Channel, recipient);

                // Exceptions become failure results carrying the exception message, so they are
                // retried like ordinary failures and the last one can be returned.
                result = new CommunicationSendResult
                {
                    IsSuccess = false,
                    Message = ex.Message,
                    Channel = Channel
                };
            }

            if (result.IsSuccess)
            {
                return result;
            }

            // No wait follows the final attempt. With the defaults (3 attempts, 500 ms, multiplier
            // 2, 30 s cap), the waits are 500 ms and then 1000 ms; a 20 s delay would next become
            // 30 s, not 40 s.
            if (attempt < _options.MaxAttempts)
            {
                _logger.LogWarning(
                    "Send attempt {Attempt}/{MaxAttempts} failed. Channel={Channel}, Recipient={Recipient}, RetryDelay={DelayMs}ms",
                    attempt, _options.MaxAttempts, Channel, recipient, (long)delay.TotalMilliseconds);

                // Cancellation during the wait throws out of the method instead of returning a
                // result.
                await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
                delay = TimeSpan.FromMilliseconds(
                    Math.Min(delay.TotalMilliseconds * _options.BackoffMultiplier, _options.MaxDelay.TotalMilliseconds));
            }
        }

        _logger.LogError(
            "All {MaxAttempts} send attempts failed. Channel={Channel}, Recipient={Recipient}",
            _options.MaxAttempts, Channel, recipient);

        // Returns the last failure, whether it came from the inner sender or from a caught
        // exception.
        return result;
    }
}
