namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    /// <summary>
    /// Zero means the lookup itself failed, so a default value never claims a user status.
    /// </summary>
    public enum EInvoiceGibUserCheckStatus
    {
        ServiceFailed = 0,
        ServiceSucceededGibUser = 1,
        ServiceSucceededNotGibUser = 2,

        // The names the result, the post-box client and the e-invoice service use for the same states.
        ServiceError = ServiceFailed, Error = ServiceFailed, Unknown = ServiceFailed,
        Active = ServiceSucceededGibUser, NotRegistered = ServiceSucceededNotGibUser
    }
}
