using System;
using System.Collections.Concurrent;
using Obmerio.FiscalCashRegister.Abstractions;

namespace Obmerio.FiscalCashRegister.Services;

/// <summary>
/// Bellekte işlenmiş transactionları tutar (in-memory).
/// Uygulama yeniden başlatıldığında kayıtlar silinir.
/// Kalıcı storage gerektiğinde IFcrTransactionStore implementasyonu ile değiştirilebilir.
/// </summary>
public sealed class InMemoryFcrTransactionStore : IFcrTransactionStore
{
    /// <summary>
    /// The byte value is never read; the dictionary only records which keys exist, and it can be
    /// used from several threads at once.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, byte> _processedTransactions = new();

    public bool HasProcessed(Guid transactionId) => _processedTransactions.ContainsKey(transactionId);

    /// <summary>
    /// Marking the same Guid a second time does nothing, because TryAdd returns false and the
    /// result is ignored.
    /// </summary>
    public void MarkAsProcessed(Guid transactionId) => _processedTransactions.TryAdd(transactionId, 0);
}
