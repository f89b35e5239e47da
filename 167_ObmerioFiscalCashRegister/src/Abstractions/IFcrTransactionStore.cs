namespace Obmerio.FiscalCashRegister.Abstractions;

/// <summary>
/// Idempotency: нэг TransactionId дээр давхар баримт цохихгүй байлгана.
/// Бодит POS дээр энэ нь DB/Redis болж өөрчлөгдөнө.
/// </summary>
public interface IFcrTransactionStore
{
    /// <summary>
    /// Check before printing and mark only after the receipt closes, so a failed sale can be
    /// retried.
    /// </summary>
    bool HasProcessed(Guid transactionId);
    void MarkAsProcessed(Guid transactionId);
}
