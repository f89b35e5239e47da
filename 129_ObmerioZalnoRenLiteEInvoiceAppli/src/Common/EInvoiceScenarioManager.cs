/*
 * Lists the allowed e-invoice scenario codes, builds a translated code/display-name list of them
 * for the current culture, and works out which profile id a document gets. The instance list is
 * filled lazily on the first read of Scenarios. On every culture change it is cleared and refilled
 * in place, and each rebuild stores it in VariablesCache under "EInvoiceScenarios". The static
 * helpers need no instance. ResolveProfileId prefers an explicit profile id. Otherwise
 * ResolveDefaultProfileId gives e-archive document types "EARSIVFATURA" and falls back through
 * Normalize to a known scenario or TEMELFATURA.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceScenarioManager : IManagerLoader
    {
        public const string TemelFatura = "TEMELFATURA";
        public const string TicariFatura = "TICARIFATURA";
        public const string YolcuBeraber = "YOLCUBERABERFATURA";
        public const string Ihracat = "IHRACAT";
        public const string HalFatura = "HKS";
        public const string Kamu = "KAMU";
        public const string Enerji = "ENERJI";
        public const string IlacVeTibbiCihaz = "ILAC_TIBBICIHAZ";
        public const string YatirimTesvik = "YATIRIMTESVIK";
        public const string Idis = "IDIS";

        /// <summary>
        /// These are the codes IsValid accepts, compared ordinally, so case must match exactly;
        /// Load adds the same ten in the same order.
        /// </summary>
        public static IReadOnlyList<string> All { get; } = new List<string>
        {
            TemelFatura,
            TicariFatura,
            YolcuBeraber,
            Ihracat,
            HalFatura,
            Kamu,
            Enerji,
            IlacVeTibbiCihaz,
            YatirimTesvik,
            Idis
        };

        public static string Default => TemelFatura;

        /// <summary>
        /// Stays null until the first Load; after that every Load reuses and refills this same list
        /// object unless the setter has replaced it.
        /// </summary>
        List<CodeDisplayName<string>> scenarios;


        /// <summary>
        /// Resolved from the host on each access rather than stored, so each Load reads
        /// translations through whatever service is registered at that moment.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> Scenarios
        {
            get
            {
                if (scenarios == null)
                    Load();

                return scenarios;
            }
            set
            {
                scenarios = value;
            }
        }

        /// <summary>
        /// Every culture change triggers Load, so the display names are rebuilt in the new language
        /// without anyone calling Load.
        /// </summary>
        public EInvoiceScenarioManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Creates the list once, then clears and refills it with one entry per scenario, looking
        /// up each display name under "EInvoiceScenario_" plus its code, and shares the list
        /// through the cache.
        /// </summary>
        public void Load()
        {
            if (scenarios == null)
                scenarios = new List<CodeDisplayName<string>>();

            scenarios.Clear();

            scenarios.Add(new CodeDisplayName<string>(TemelFatura, L["EInvoiceScenario_TEMELFATURA"]));
            scenarios.Add(new CodeDisplayName<string>(TicariFatura, L["EInvoiceScenario_TICARIFATURA"]));
            scenarios.Add(new CodeDisplayName<string>(YolcuBeraber, L["EInvoiceScenario_YOLCUBERABERFATURA"]));
            scenarios.Add(new CodeDisplayName<string>(Ihracat, L["EInvoiceScenario_IHRACAT"]));
            scenarios.Add(new CodeDisplayName<string>(HalFatura, L["EInvoiceScenario_HKS"]));
            scenarios.Add(new CodeDisplayName<string>(Kamu, L["EInvoiceScenario_KAMU"]));
            scenarios.Add(new CodeDisplayName<string>(Enerji, L["EInvoiceScenario_ENERJI"]));
            scenarios.Add(new CodeDisplayName<string>(IlacVeTibbiCihaz, L["EInvoiceScenario_ILAC_TIBBICIHAZ"]));
            scenarios.Add(new CodeDisplayName<string>(YatirimTesvik, L["EInvoiceScenario_YATIRIMTESVIK"]));
            scenarios.Add(new CodeDisplayName<string>(Idis, L["EInvoiceScenario_IDIS"]));

            VariablesCache.Instance.Set("EInvoiceScenarios", scenarios);
        }

        /// <summary>
        /// An explicit id wins without looking at scenario or document type, so ("KAMU", any type,
        /// "X") returns "X"; a null, empty or whitespace-only explicit id falls through to the
        /// default rule.
        /// </summary>
        public static string ResolveProfileId(string scenario, string documentType, string explicitProfileId)
        {
            if (!string.IsNullOrWhiteSpace(explicitProfileId))
                return explicitProfileId;

            return ResolveDefaultProfileId(scenario, documentType);
        }

        /// <summary>
        /// The document type is normalized first and then compared ordinally, so only the exact
        /// forms "EARCHIVE" and "EARCHIVETYPE2" choose the e-archive profile; any other type uses
        /// the scenario, and an unknown scenario such as lower-case "kamu" gives "TEMELFATURA".
        /// </summary>
        public static string ResolveDefaultProfileId(string scenario, string documentType)
        {
            string normalizedDocumentType = EInvoiceDocumentTypeManager.Normalize(documentType);

            if (string.Equals(normalizedDocumentType, "EARCHIVE", StringComparison.Ordinal) ||
                string.Equals(normalizedDocumentType, "EARCHIVETYPE2", StringComparison.Ordinal))
            {
                return "EARSIVFATURA";
            }

            return Normalize(scenario);
        }

        /// <summary>
        /// The check is case-sensitive, and null or empty returns false because no code equals
        /// them.
        /// </summary>
        public static bool IsValid(string scenario)
        {
            return All.Any(x => x.Equals(scenario, StringComparison.Ordinal));
        }

        public static string Normalize(string scenario)
        {
            return IsValid(scenario) ? scenario : Default;
        }

        /// <summary>
        /// This matches translated display names, not codes, ignoring case, so the result depends
        /// on the current culture's texts; reading Scenarios here loads the list first if needed.
        /// </summary>
        public bool IsValidScenarioName(string scenarioName)
        {
            if (string.IsNullOrEmpty(scenarioName))
                return false;

            return Scenarios.Any(w => w.DisplayName.Equals(scenarioName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
