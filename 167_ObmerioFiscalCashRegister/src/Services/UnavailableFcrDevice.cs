/*
 * Implements the fiscal cash register device contract with no device behind it. Every receipt,
 * payment and report call completes at once with a failed result carrying the code
 * "DeviceNotAvailable", and nothing is sent anywhere. Brand and Model return fixed texts.
 */
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Models;

namespace Obmerio.FiscalCashRegister.Services;

/// <summary>
/// Stand-in: this program carries no fiscal cash register driver (each brand's protocol is its
/// vendor's). Every operation reports that no device is available; nothing is printed.
/// </summary>
public sealed class UnavailableFcrDevice : IFcrDevice
{
    /// <summary>
    /// Returns an already completed ValueTask, so awaiting it never yields. The operations never
    /// look at the cancellation tokens passed to them.
    /// </summary>
    private static ValueTask<FcrOperationResult> NotAvailable() =>
        ValueTask.FromResult(FcrOperationResult.Failure("DeviceNotAvailable", "No fiscal cash register driver is available (stand-in)."));

    public string Brand => "None";
    public string Model => "Stand-in";

    public ValueTask<FcrOperationResult> OpenReceiptAsync(FcrReceiptContext context, CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> AddItemAsync(FcrLineItem item, CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> ApplyPaymentAsync(FcrPayment payment, CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> CloseReceiptAsync(CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> CancelReceiptAsync(CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> PrintXReportAsync(CancellationToken cancellationToken = default) => NotAvailable();
    public ValueTask<FcrOperationResult> PrintZReportAsync(CancellationToken cancellationToken = default) => NotAvailable();
}
