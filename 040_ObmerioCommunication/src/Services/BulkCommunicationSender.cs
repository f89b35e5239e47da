using Obmerio.Communication.Abstractions;

namespace Obmerio.Communication.Services;

/// <summary>
/// Decorates an <see cref="ICommunicationSender"/> to support bulk sending by iterating over a recipient list.
/// Recipients are processed sequentially; cancellation is checked between each send.
/// </summary>
public sealed class BulkCommunicationSender : IBulkCommunicationSender
{
    private readonly ICommunicationSender _inner;

    /// <summary>
    /// Each recipient goes through the inner sender, so any retry or logging wrapped around it
    /// applies per recipient.
    /// </summary>
    public BulkCommunicationSender(ICommunicationSender inner)
    {
        ArgumentNullException.ThrowIfNull(inner);
        _inner = inner;
    }

    public string Channel => _inner.Channel;

    public async Task<IReadOnlyList<CommunicationSendResult>> SendBulkAsync(IEnumerable<string> recipients, string message, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(recipients);

        var results = new List<CommunicationSendResult>();

        // An empty recipient list gives an empty result list without calling the inner sender.
        foreach (var recipient in recipients)
        {
            // Checked before each send, so cancellation leaves earlier sends done and throws
            // instead of returning the partial results.
            cancellationToken.ThrowIfCancellationRequested();
            var result = await _inner.SendAsync(recipient, message, cancellationToken).ConfigureAwait(false);
            results.Add(result);
        }

        return results;
    }
}
