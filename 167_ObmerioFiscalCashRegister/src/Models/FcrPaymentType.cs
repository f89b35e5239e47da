namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Төлбөрийн төрөл. Төхөөрөмж/эрх/POS-оос шалтгаалан давж болно.
/// </summary>
public enum FcrPaymentType
{
    Cash = 0,
    Card = 1,
    Mixed = 2,
    Voucher = 3,
    /// <summary>
    /// Other is 9, not 4; persisted numbers must stay fixed, so add new types without renumbering.
    /// </summary>
    Other = 9
}
