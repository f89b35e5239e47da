namespace Obmerio.PaymentGateway.Abstractions;

/// <summary>
/// Lets callers skip external operations already handled. Checking and then marking are two
/// separate calls, so two callers can both see false before either marks.
/// </summary>
public interface IPaymentGatewayOperationStore
{
    /// <summary>
    /// Checks whether an operation was already processed.
    /// </summary>
    /// <param name="operationId">External operation identifier.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>True when operation was already processed.</returns>
    Task<bool> HasProcessedAsync(string operationId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Marks an operation as processed.
    /// </summary>
    /// <param name="operationId">External operation identifier.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    Task MarkAsProcessedAsync(string operationId, CancellationToken cancellationToken = default);
}
