/*
 * Runs one sale on a fiscal device in a fixed order: open the receipt, add each item, apply each
 * payment, close the receipt, and only then record the transaction id in the shared store. The
 * store is checked before any device call, so a repeated id returns success without touching the
 * device. A failed item or payment triggers a best-effort receipt cancel, while a failed open or
 * close is returned as it is. Cancellation is rethrown, and any other exception becomes an
 * FCR_ERROR result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Models;

namespace Obmerio.FiscalCashRegister.Services;

/// <summary>
/// FCR cihazları ile POS arasında operasyonel koordinasyonu sağlar.
/// Bir satış işleminde: OpenReceipt → AddItems → ApplyPayment → CloseReceipt sırasını yönetir.
/// </summary>
public sealed class FcrIntegrationService
{
    /// <summary>
    /// The store is read before the device is touched and written only after a successful close.
    /// </summary>
    private readonly IFcrTransactionStore _transactionStore;
    private readonly ILogger<FcrIntegrationService> _logger;

    public FcrIntegrationService(
        IFcrTransactionStore transactionStore,
        ILogger<FcrIntegrationService>? logger = null)
    {
        _transactionStore = transactionStore ?? throw new ArgumentNullException(nameof(transactionStore));
        _logger = logger ?? NullLogger<FcrIntegrationService>.Instance;
    }

    /// <summary>
    /// Tam bir satış işlemini FCR üzerinden gerçekleştirir.
    /// </summary>
    public async ValueTask<FcrOperationResult> ExecuteSaleAsync(
        IFcrDevice fcrDevice,
        FcrReceiptContext context,
        IReadOnlyCollection<FcrLineItem> items,
        IReadOnlyCollection<FcrPayment> payments,
        CancellationToken cancellationToken = default)
    {
        // Empty items or payments collections pass these checks; the matching loop then does
        // nothing, but the receipt is still opened and closed.
        ArgumentNullException.ThrowIfNull(fcrDevice);
        ArgumentNullException.ThrowIfNull(items);
        ArgumentNullException.ThrowIfNull(payments);

        // Idempotency kontrolü - aynı transaction zaten işlendiyse skip
        if (_transactionStore.HasProcessed(context.TransactionId))
        {
            _logger.LogWarning(
                "FCR sale transaction {TransactionId} was already processed. Skipping.",
                context.TransactionId);

            // Reports success with code AlreadyProcessed, so callers treat the duplicate as
            // finished work rather than a failure.
            return FcrOperationResult.Success("AlreadyProcessed", "Transaction was already processed.");
        }

        _logger.LogInformation(
            "Starting FCR sale. TransactionId={TransactionId}, Items={ItemCount}, Payments={PaymentCount}",
            context.TransactionId, items.Count, payments.Count);

        try
        {
            // 1. Fiş aç
            FcrOperationResult openResult = await fcrDevice.OpenReceiptAsync(context, cancellationToken)
                .ConfigureAwait(false);

            if (!openResult.IsSuccess)
            {
                _logger.LogWarning(
                    "FCR OpenReceipt failed. TransactionId={TransactionId}, Code={Code}, Message={Message}",
                    context.TransactionId, openResult.Code, openResult.Message);
                // No cancel is sent here, and the id stays unrecorded, so the same sale can be
                // attempted again.
                return openResult;
            }

            // 2. Ürünleri ekle
            foreach (FcrLineItem item in items)
            {
                // Items go out one at a time in enumeration order, and the first failure stops the
                // loop. With three items where the second fails, the first is already on the
                // receipt, the receipt is cancelled, the third is never sent, and the second
                // item's failure result is returned.
                FcrOperationResult itemResult = await fcrDevice.AddItemAsync(item, cancellationToken)
                    .ConfigureAwait(false);

                if (!itemResult.IsSuccess)
                {
                    _logger.LogWarning(
                        "FCR AddItem failed for {ItemName}. TransactionId={TransactionId}, Code={Code}. " +
                        "Cancelling receipt.",
                        item.Name, context.TransactionId, itemResult.Code);

                    // Kısmi fiş - iptal et
                    await CancelSafeAsync(fcrDevice, context.TransactionId, cancellationToken).ConfigureAwait(false);
                    return itemResult;
                }
            }

            // 3. Ödemeleri uygula
            foreach (FcrPayment payment in payments)
            {
                FcrOperationResult paymentResult = await fcrDevice.ApplyPaymentAsync(payment, cancellationToken)
                    .ConfigureAwait(false);

                if (!paymentResult.IsSuccess)
                {
                    _logger.LogWarning(
                        "FCR ApplyPayment failed for {PaymentType}. TransactionId={TransactionId}, Code={Code}. " +
                        "Cancelling receipt.",
                        payment.PaymentType, context.TransactionId, paymentResult.Code);

                    // Cancelling here discards all items and any earlier payments already sent;
                    // later payments are never sent.
                    await CancelSafeAsync(fcrDevice, context.TransactionId, cancellationToken).ConfigureAwait(false);
                    return paymentResult;
                }
            }

            // 4. Fişi kapat
            FcrOperationResult closeResult = await fcrDevice.CloseReceiptAsync(cancellationToken)
                .ConfigureAwait(false);

            if (!closeResult.IsSuccess)
            {
                _logger.LogWarning(
                    "FCR CloseReceipt failed. TransactionId={TransactionId}, Code={Code}",
                    context.TransactionId, closeResult.Code);
                // Returns without cancelling and without recording the id, so a later call with
                // the same id starts again from OpenReceipt.
                return closeResult;
            }

            // İşlemi kaydet
            _transactionStore.MarkAsProcessed(context.TransactionId);

            _logger.LogInformation(
                "FCR sale completed successfully. TransactionId={TransactionId}",
                context.TransactionId);

            return closeResult;
        }
        catch (OperationCanceledException)
        {
            _logger.LogInformation("FCR sale was cancelled. TransactionId={TransactionId}", context.TransactionId);
            // Rethrown to the caller rather than turned into a result; no receipt cancel is
            // attempted.
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                "FCR sale failed with an unhandled exception. TransactionId={TransactionId}",
                context.TransactionId);

            // Any other exception, whether from the device or the store, is logged and reported as
            // FCR_ERROR with no external code.
            return FcrOperationResult.Failure(
                "FCR_ERROR",
                "An unexpected error occurred during FCR sale.",
                externalCode: null);
        }
    }

    /// <summary>
    /// Swallows every exception from the cancel, including an OperationCanceledException, so the
    /// caller can still return the failure that triggered it. Any value the cancel call yields is
    /// not inspected.
    /// </summary>
    private async ValueTask CancelSafeAsync(
        IFcrDevice fcrDevice,
        Guid transactionId,
        CancellationToken cancellationToken)
    {
        try
        {
            await fcrDevice.CancelReceiptAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                "FCR CancelReceipt failed. TransactionId={TransactionId}",
                transactionId);
        }
    }
}
