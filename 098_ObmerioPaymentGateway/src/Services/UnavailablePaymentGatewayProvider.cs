using Obmerio.PaymentGateway.Abstractions;
using Obmerio.PaymentGateway.Models;

namespace Obmerio.PaymentGateway.Services;

/// <summary>
/// Stand-in: this program carries no payment provider client (iyzipay, PayTR... are the
/// processors' own APIs). Every call reports that no provider is available; nothing is charged.
/// </summary>
public sealed class UnavailablePaymentGatewayProvider : IPaymentGatewayProvider
{
    private const string Code = "ProviderNotAvailable";
    private const string Text = "No payment provider is available (stand-in).";

    public string ProviderName => "None";

    public Task<ChargeResult> ChargeAsync(ChargeRequest request, CancellationToken cancellationToken = default) =>
        Task.FromResult(ChargeResult.Failure(Code, Text));

    public Task<RefundResult> RefundAsync(RefundRequest request, CancellationToken cancellationToken = default) =>
        Task.FromResult(RefundResult.Failure(Code, Text));

    public Task<PaymentStatusResult> GetStatusAsync(string transactionId, CancellationToken cancellationToken = default) =>
        Task.FromResult(PaymentStatusResult.Failure(Code, Text));
}
