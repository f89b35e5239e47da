namespace Obmerio.ZalnoRen.Lite.Case.Wpf;

/// <summary>
/// Cash transaction types; the name is the code stored in TransactionType (see CaseTransactionTypeManager).
/// </summary>
public enum CaseTransactionTypes
{
    Collection,
    Expense,
    Payment,
    Transfer
}
