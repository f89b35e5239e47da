/*
 * Defines what a fiscal cash register must do: a receipt is opened with a context, given items and
 * payments, then closed or cancelled, and X and Z reports print separately; each step returns an
 * FcrOperationResult.
 */
using Obmerio.FiscalCashRegister.Models;

namespace Obmerio.FiscalCashRegister.Abstractions;

/// <summary>
/// Юук кассын төхөөрөмжийн үйлдлүүд.
/// Энэ нь зөвхөн actions агуулна; хамгийн сүүлд идэвхжүүлсэн device эсэхийг manager шийднэ.
/// </summary>
public interface IFcrDevice
{
    string Brand { get; }
    string Model { get; }

    ValueTask<FcrOperationResult> OpenReceiptAsync(FcrReceiptContext context, CancellationToken cancellationToken = default);
    ValueTask<FcrOperationResult> AddItemAsync(FcrLineItem item, CancellationToken cancellationToken = default);
    ValueTask<FcrOperationResult> ApplyPaymentAsync(FcrPayment payment, CancellationToken cancellationToken = default);
    /// <summary>
    /// Close and cancel take no receipt argument, so the device must remember the receipt it
    /// opened.
    /// </summary>
    ValueTask<FcrOperationResult> CloseReceiptAsync(CancellationToken cancellationToken = default);
    ValueTask<FcrOperationResult> CancelReceiptAsync(CancellationToken cancellationToken = default);

    ValueTask<FcrOperationResult> PrintXReportAsync(CancellationToken cancellationToken = default);
    ValueTask<FcrOperationResult> PrintZReportAsync(CancellationToken cancellationToken = default);
}
