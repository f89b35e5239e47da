namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    /// <summary>
    /// Zero means the lookup itself failed, so a default value never claims a user status.
    /// </summary>
    public enum EInvoiceGibUserCheckStatus
    {
        ServiceFailed = 0,
        ServiceSucceededGibUser = 1,
        ServiceSucceededNotGibUser = 2
    }
}
