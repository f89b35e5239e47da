/*
 * Contract a payment provider implements: charging, refunding and looking up a transaction's
 * status, each asynchronous and cancellable, under a provider name.
 */
using Obmerio.PaymentGateway.Models;

namespace Obmerio.PaymentGateway.Abstractions;

public interface IPaymentGatewayProvider
{
    string ProviderName { get; }

    Task<ChargeResult> ChargeAsync(ChargeRequest request, CancellationToken cancellationToken = default);

    Task<RefundResult> RefundAsync(RefundRequest request, CancellationToken cancellationToken = default);

    Task<PaymentStatusResult> GetStatusAsync(string transactionId, CancellationToken cancellationToken = default);
}
