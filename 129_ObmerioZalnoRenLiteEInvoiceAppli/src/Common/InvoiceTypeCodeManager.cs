/*
 * Lists the invoice type codes and builds their translated code/display-name list for the current
 * culture. The list is loaded lazily, refilled in place on each culture change and stored in
 * VariablesCache as "InvoiceTypeCodes". Static helpers check a code exactly and fall back to
 * SATIS.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class InvoiceTypeCodeManager : IManagerLoader
    {
        public const string SATIS = "SATIS";
        public const string IADE = "IADE";
        public const string TEVKIFAT = "TEVKIFAT";
        public const string ISTISNA = "ISTISNA";
        public const string OZELMATRAH = "OZELMATRAH";
        public const string IHRACKAYITLI = "IHRACKAYITLI";

        public static IReadOnlyList<string> All { get; } = new List<string>
        {
            SATIS,
            IADE,
            TEVKIFAT,
            ISTISNA,
            OZELMATRAH,
            IHRACKAYITLI
        };

        public static string Default => SATIS;

        List<CodeDisplayName<string>> invoiceTypeCodes;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> InvoiceTypeCodes
        {
            get
            {
                if (invoiceTypeCodes == null)
                    Load();

                return invoiceTypeCodes;
            }
            set
            {
                invoiceTypeCodes = value;
            }
        }

        public InvoiceTypeCodeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (invoiceTypeCodes == null)
                invoiceTypeCodes = new List<CodeDisplayName<string>>();

            invoiceTypeCodes.Clear();

            // Load follows All, so a code added there gets an entry here, with its display name
            // looked up under "InvoiceTypeCode_" plus the code, for example
            // "InvoiceTypeCode_IADE".
            foreach (string invoiceTypeCode in All)
            {
                invoiceTypeCodes.Add(new CodeDisplayName<string>(invoiceTypeCode, L["InvoiceTypeCode_" + invoiceTypeCode]));
            }

            VariablesCache.Instance.Set("InvoiceTypeCodes", invoiceTypeCodes);
        }

        /// <summary>
        /// The check is ordinal and case-sensitive: "satis" is invalid and Normalize replaces it
        /// with the default "SATIS", while "IADE" stays unchanged.
        /// </summary>
        public static bool IsValid(string invoiceTypeCode)
        {
            return All.Any(x => string.Equals(x, invoiceTypeCode, StringComparison.Ordinal));
        }

        public static string Normalize(string invoiceTypeCode)
        {
            return IsValid(invoiceTypeCode) ? invoiceTypeCode : Default;
        }
    }
}
