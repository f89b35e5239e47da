/*
 * Defines the e-invoice status codes, marks which of them are draft states, and builds two
 * translated lists for the current culture. One list holds the statuses; the other is a filter
 * list with an "All" entry of empty code ahead of them. Load creates both on the first read of
 * either property, refills them in place on each culture change and publishes them to
 * VariablesCache. Static helpers validate a status code or replace it with the default. They also
 * map a free-text draft document status, after Turkish-letter folding, onto one of the draft
 * codes.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceStatuManager : IManagerLoader
    {
        public const string Prepared = "Prepared";
        public const string Draft = "Draft";
        public const string DraftWaitingSend = "DraftWaitingSend";
        public const string DraftFaulty = "DraftFaulty";
        public const string DraftMissingInfo = "DraftMissingInfo";
        public const string Sending = "Sending";
        public const string Sent = "Sent";
        public const string Received = "Received";
        public const string WaitingGib = "WaitingGib";
        public const string Accepted = "Accepted";
        public const string Rejected = "Rejected";
        public const string Failed = "Failed";
        public const string Cancelled = "Cancelled";
        public const string Unknown = "Unknown";

        /// <summary>
        /// This is the ordinal, case-sensitive set used by IsValid; Load adds the same fourteen
        /// codes in the same order.
        /// </summary>
        public static IReadOnlyList<string> All { get; } = new List<string>
        {
            Prepared,
            Draft,
            DraftWaitingSend,
            DraftFaulty,
            DraftMissingInfo,
            Sending,
            Sent,
            Received,
            WaitingGib,
            Accepted,
            Rejected,
            Failed,
            Cancelled,
            Unknown
        };
        /// <summary>
        /// IsDraftStatus checks against this subset; plain Draft belongs here even though
        /// ResolveDraftStatus only ever returns the other three or null.
        /// </summary>
        public static IReadOnlyList<string> DraftStatuses { get; } = new List<string>
        {
            Draft,
            DraftWaitingSend,
            DraftFaulty,
            DraftMissingInfo
        };

        public static string Default => Prepared;

        /// <summary>
        /// Both backing lists stay null until the first Load; reading either property calls Load,
        /// which fills both at once.
        /// </summary>
        List<CodeDisplayName<string>> statuses;
        List<CodeDisplayName<string>> statuFilters;


        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> Statuses
        {
            get
            {
                if (statuses == null)
                    Load();

                return statuses;
            }
            set
            {
                statuses = value;
            }
        }
        public List<CodeDisplayName<string>> StatuFilters
        {
            get
            {
                if (statuFilters == null)
                    Load();

                return statuFilters;
            }
            set
            {
                statuFilters = value;
            }
        }
        public EInvoiceStatuManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Statuses must be filled before the filters, because the filter list takes its current
        /// entries after the "All" row; a full load gives fourteen statuses and fifteen filters.
        /// </summary>
        public void Load()
        {
            if (statuses == null)
                statuses = new List<CodeDisplayName<string>>();

            statuses.Clear();

            statuses.Add(new CodeDisplayName<string>(Prepared, L["EInvoiceStatu_Prepared"]));
            statuses.Add(new CodeDisplayName<string>(Draft, L["EInvoiceStatu_Draft"]));
            statuses.Add(new CodeDisplayName<string>(DraftWaitingSend, L["EInvoiceStatu_DraftWaitingSend"]));
            statuses.Add(new CodeDisplayName<string>(DraftFaulty, L["EInvoiceStatu_DraftFaulty"]));
            statuses.Add(new CodeDisplayName<string>(DraftMissingInfo, L["EInvoiceStatu_DraftMissingInfo"]));
            statuses.Add(new CodeDisplayName<string>(Sending, L["EInvoiceStatu_Sending"]));
            statuses.Add(new CodeDisplayName<string>(Sent, L["EInvoiceStatu_Sent"]));
            statuses.Add(new CodeDisplayName<string>(Received, L["EInvoiceStatu_Received"]));
            statuses.Add(new CodeDisplayName<string>(WaitingGib, L["EInvoiceStatu_WaitingGib"]));
            statuses.Add(new CodeDisplayName<string>(Accepted, L["EInvoiceStatu_Accepted"]));
            statuses.Add(new CodeDisplayName<string>(Rejected, L["EInvoiceStatu_Rejected"]));
            statuses.Add(new CodeDisplayName<string>(Failed, L["EInvoiceStatu_Failed"]));
            statuses.Add(new CodeDisplayName<string>(Cancelled, L["EInvoiceStatu_Cancelled"]));
            statuses.Add(new CodeDisplayName<string>(Unknown, L["EInvoiceStatu_Unknown"]));

            if (statuFilters == null)
                statuFilters = new List<CodeDisplayName<string>>();

            statuFilters.Clear();

            // The empty code marks the "All" choice. IsValid rejects it, and Normalize turns it
            // into Prepared.
            statuFilters.Add(new CodeDisplayName<string>("", L["All"]));
            statuFilters.AddRange(statuses);

            VariablesCache.Instance.Set("EInvoiceStatus", statuses);
            VariablesCache.Instance.Set("EInvoiceStatuFilters", statuFilters);
        }

        #region Virtualization Methods
        /// <summary>
        /// Null is not in All, so null returns false and Normalize gives Prepared.
        /// </summary>
        public static bool IsValid(string statu)
        {
            return All.Contains(statu, StringComparer.Ordinal);
        }

        public static string Normalize(string statu)
        {
            return IsValid(statu) ? statu : Default;
        }

        public static bool IsDraftStatus(string statu)
        {
            return DraftStatuses.Contains(statu, StringComparer.Ordinal);
        }

        /// <summary>
        /// Trace: " Gönderim Bekleniyor " is trimmed and lower-cased to "gönderim bekleniyor",
        /// folding ö to o gives "gonderim bekleniyor", and that maps to DraftWaitingSend. Unmatched
        /// text or null returns null, not a default status.
        /// </summary>
        public static string ResolveDraftStatus(string documentStatus)
        {
            string normalizedStatus = NormalizeDraftDocumentStatus(documentStatus);

            return normalizedStatus switch
            {
                "gonderim bekleniyor" => DraftWaitingSend,
                "hatali" => DraftFaulty,
                "eksik bilgi" => DraftMissingInfo,
                _ => null
            };
        }

        /// <summary>
        /// Lower-cases before replacing, so capital Turkish letters such as Ş first become ş and
        /// then s; a null input passes through the null-conditional and yields null.
        /// </summary>
        static string NormalizeDraftDocumentStatus(string documentStatus)
        {
            return documentStatus?
                .Trim()
                .ToLowerInvariant()
                .Replace('ç', 'c')
                .Replace('ğ', 'g')
                .Replace('ı', 'i')
                .Replace('ö', 'o')
                .Replace('ş', 's')
                .Replace('ü', 'u');
        }
        #endregion

        /// <summary>
        /// This compares display names ignoring case against the current culture's translations, so
        /// a status code matches only if some translation equals it.
        /// </summary>
        public bool IsValidStatu(string statuName)
        {
            if (string.IsNullOrEmpty(statuName))
                return false;

            return Statuses.Any(w => w.DisplayName.Equals(statuName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
