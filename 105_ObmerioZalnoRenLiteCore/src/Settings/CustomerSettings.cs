/*
 * Holds printing options for account statements and the default customer status; name and printer
 * fields start null.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Settings;

public sealed class CustomerSettings
{
    public string DefaultAccountStatementDocumentName
    {
        get;
        set;
    }

    public bool EnableAccountStatementPrintPreview
    {
        get;
        set;
    } = true;

    public int NumberOfAccountStatementCopiesToPrint
    {
        get;
        set;
    } = 1;

    public string DefaultAccountStatementPrinterName
    {
        get;
        set;
    }

    /// <summary>
    /// Matches the Active code in CustomerStatuManager, not a translated name.
    /// </summary>
    public string DefaultCustomerStatu
    {
        get;
        set;
    } = "Active";
}
