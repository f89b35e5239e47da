namespace Obmerio.ZalnoRen.Lite.Core.Settings;

/// <summary>
/// Cash-desk user settings: the default transaction group, and whether opening a customer
/// transaction linked to a cash transaction asks before opening the cash transaction.
/// </summary>
public sealed class CaseTransactionSettings
{
    public Guid? DefaultCaseTransactionGroupId { get; set; }

    public bool ConfirmOpenCaseTransactionOnLinkedCustomerTransactions { get; set; }
}
