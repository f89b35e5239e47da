/*
 * Holds a Gib user check outcome. IsServiceSuccessful is true for every status except
 * ServiceError, and IsGibUser is true only for ServiceSucceededGibUser.
 */
namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceGibUserCheckResult
    {
        public EInvoiceGibUserCheckStatus Status { get; set; }
        public int ResultCode { get; set; }
        public string? ResultMessage { get; set; }
        public string? RawXml { get; set; }

        public bool IsServiceSuccessful => Status != EInvoiceGibUserCheckStatus.ServiceError;
        public bool IsGibUser => Status == EInvoiceGibUserCheckStatus.ServiceSucceededGibUser;
    }
}
