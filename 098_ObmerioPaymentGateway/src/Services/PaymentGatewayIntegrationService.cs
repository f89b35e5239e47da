/*
 * Wraps the single registered payment provider with idempotency checks, logging and exception
 * mapping. Charge and refund first reject a blank operation id, then consult the operation store,
 * call the provider, and record the id only when the provider reports success, so a failed attempt
 * can be retried with the same id. Charges and refunds share one store, so one id cannot serve
 * both. Status queries bypass the store. Provider exceptions become ProviderError results, while
 * cancellation is logged and rethrown.
 */
using Microsoft.Extensions.Logging;
using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Models;

namespace Obmerio.PaymentGateway.Services;

public sealed class PaymentGatewayIntegrationService
{
    private readonly IPaymentGatewayProvider _provider;
    private readonly IPaymentGatewayOperationStore _operationStore;
    private readonly ILogger<PaymentGatewayIntegrationService> _logger;

    public PaymentGatewayIntegrationService(
        IPaymentGatewayProvider provider,
        IPaymentGatewayOperationStore operationStore,
        ILogger<PaymentGatewayIntegrationService> logger)
    {
        _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        _operationStore = operationStore ?? throw new ArgumentNullException(nameof(operationStore));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Example: a successful call with id "op-1" stores it; a later call with "OP-1" returns
    /// AlreadyProcessed without reaching the provider, since both stores here lower-case ids.
    /// </summary>
    public async Task<ChargeResult> ChargeAsync(ChargeRequest request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);

        if (string.IsNullOrWhiteSpace(request.OperationId))
        {
            return ChargeResult.Failure("InvalidOperationId", "OperationId is required.");
        }

        // The check comes before the provider call, so a known duplicate never reaches the
        // provider.
        if (await _operationStore.HasProcessedAsync(request.OperationId, cancellationToken))
        {
            _logger.LogWarning(
                "Charge operation {OperationId} was already processed. Skipping.",
                request.OperationId);

            return ChargeResult.Failure("AlreadyProcessed", "This operation was already processed.");
        }

        _logger.LogInformation(
            "Charging {Amount} {Currency} via {Provider}. OperationId={OperationId}",
            request.Amount,
            request.Currency,
            _provider.ProviderName,
            request.OperationId);

        ChargeResult result;
        try
        {
            result = await _provider.ChargeAsync(request, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            _logger.LogInformation("Charge operation {OperationId} was cancelled.", request.OperationId);
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Charge operation {OperationId} failed with an unhandled exception.",
                request.OperationId);

            // Exception details stay in the log; the caller sees only the generic ProviderError
            // code.
            return ChargeResult.Failure("ProviderError", "A payment provider error occurred.");
        }

        // Declined or failed charges leave the id unmarked, so the same id can be submitted again.
        if (result.IsSuccess)
        {
            await _operationStore.MarkAsProcessedAsync(request.OperationId, cancellationToken);
        }

        _logger.LogInformation(
            "Charge operation {OperationId} completed. Success={IsSuccess}, Code={Code}",
            request.OperationId,
            result.IsSuccess,
            result.Code);

        return result;
    }

    /// <summary>
    /// Follows the same steps as ChargeAsync against the same store, so a refund whose id matches
    /// an earlier successful charge is refused as AlreadyProcessed.
    /// </summary>
    public async Task<RefundResult> RefundAsync(RefundRequest request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);

        if (string.IsNullOrWhiteSpace(request.OperationId))
        {
            return RefundResult.Failure("InvalidOperationId", "OperationId is required.");
        }

        if (await _operationStore.HasProcessedAsync(request.OperationId, cancellationToken))
        {
            _logger.LogWarning(
                "Refund operation {OperationId} was already processed. Skipping.",
                request.OperationId);

            return RefundResult.Failure("AlreadyProcessed", "This refund operation was already processed.");
        }

        _logger.LogInformation(
            "Refunding transaction {OriginalTransactionId} via {Provider}. OperationId={OperationId}",
            request.OriginalTransactionId,
            _provider.ProviderName,
            request.OperationId);

        RefundResult result;
        try
        {
            result = await _provider.RefundAsync(request, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            _logger.LogInformation("Refund operation {OperationId} was cancelled.", request.OperationId);
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Refund operation {OperationId} failed with an unhandled exception.",
                request.OperationId);

            return RefundResult.Failure("ProviderError", "A payment provider error occurred.");
        }

        if (result.IsSuccess)
        {
            await _operationStore.MarkAsProcessedAsync(request.OperationId, cancellationToken);
        }

        _logger.LogInformation(
            "Refund operation {OperationId} completed. Success={IsSuccess}, Code={Code}",
            request.OperationId,
            result.IsSuccess,
            result.Code);

        return result;
    }

    /// <summary>
    /// Has no idempotency check: nothing is recorded, so the same transaction can be queried any
    /// number of times.
    /// </summary>
    public async Task<PaymentStatusResult> GetStatusAsync(string transactionId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(transactionId))
        {
            return PaymentStatusResult.Failure("InvalidTransactionId", "TransactionId is required.");
        }

        _logger.LogDebug(
            "Querying status of transaction {TransactionId} via {Provider}.",
            transactionId,
            _provider.ProviderName);

        try
        {
            // The provider's result is returned as is; unlike charge and refund, its outcome is
            // not logged.
            return await _provider.GetStatusAsync(transactionId, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            _logger.LogInformation("GetStatus for transaction {TransactionId} was cancelled.", transactionId);
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "GetStatus for transaction {TransactionId} failed.",
                transactionId);

            return PaymentStatusResult.Failure("ProviderError", "A payment provider error occurred.");
        }
    }

    /// <summary>
    /// Validates a gateway operation for idempotency and marks it as processed.
    /// </summary>
    [Obsolete("Use ChargeAsync / RefundAsync / GetStatusAsync instead.")]
    public async ValueTask<PaymentGatewayOperationResult> ValidateOperationAsync(PaymentGatewayOperationContext context)
    {
        // Unlike ChargeAsync, a repeated id is reported as Success with code AlreadyProcessed, and
        // the id is marked at once, since no provider call is made.
        if (string.IsNullOrWhiteSpace(context.OperationId))
        {
            return PaymentGatewayOperationResult.Failure("InvalidOperationId", "Operation id is required.");
        }

        if (await _operationStore.HasProcessedAsync(context.OperationId))
        {
            return PaymentGatewayOperationResult.Success("AlreadyProcessed", "Operation was already processed.");
        }

        await _operationStore.MarkAsProcessedAsync(context.OperationId);
        return PaymentGatewayOperationResult.Success("Accepted", "Operation accepted.");
    }
}
