namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// RelatedEntityType values of a bank transaction that points at another bank transaction.
/// </summary>
public static class BankTransactionRelatedEntityTypes
{
    public const string BankTransaction = nameof(BankTransactionEntity);
    public const string Transaction = nameof(BankTransactionEntity);
}
