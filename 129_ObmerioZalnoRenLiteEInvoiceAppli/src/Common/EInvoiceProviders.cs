/*
 * Holds the provider name constant for the eLogo e-invoice integration.
 */
namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public static class EInvoiceProviders
    {
        public const string ELogo = "eLogo";
    }
}
