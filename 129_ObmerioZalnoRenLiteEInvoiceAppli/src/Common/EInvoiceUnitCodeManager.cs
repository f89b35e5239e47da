/*
 * Keeps the unit codes accepted on e-invoice lines, maps free-text unit types onto them, and
 * builds a translated code/display-name list for the current culture. UnitCodes loads the list
 * lazily. It is refilled in place on each culture change and published to VariablesCache under
 * "EInvoiceUnitCodes". Unit code checks ignore case, and Normalize returns the upper-case code or
 * NIU.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public class EInvoiceUnitCodeManager : IManagerLoader
    {
        public const string InternationalUnit = "NIU";
        public const string Piece = "C62";
        public const string Kilogram = "KGM";
        public const string Gram = "GRM";
        public const string Meter = "MTR";

        public static IReadOnlyList<string> All { get; } = new List<string>
        {
            InternationalUnit,
            Piece,
            Kilogram,
            Gram,
            Meter
        };

        /// <summary>
        /// Keys match ignoring case, and ResolveFromUnitType trims before the lookup, so " KG " and
        /// "Adet" both resolve; "P" maps to C62.
        /// </summary>
        static readonly Dictionary<string, string> UnitTypeToUblCodeMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["P"] = Piece,
            ["adet"] = Piece,
            ["piece"] = Piece,
            ["kg"] = Kilogram,
            ["kilogram"] = Kilogram,
            ["g"] = Gram,
            ["gr"] = Gram,
            ["gram"] = Gram,
            ["m"] = Meter,
            ["metre"] = Meter,
            ["meter"] = Meter
        };

        public static string Default => InternationalUnit;

        List<CodeDisplayName<string>> unitCodes;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> UnitCodes
        {
            get
            {
                if (unitCodes == null)
                    Load();

                return unitCodes;
            }
            set
            {
                unitCodes = value;
            }
        }

        public EInvoiceUnitCodeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (unitCodes == null)
                unitCodes = new List<CodeDisplayName<string>>();

            unitCodes.Clear();

            // NIU uses its own code as its display name instead of a translation.
            unitCodes.Add(new CodeDisplayName<string>(InternationalUnit, InternationalUnit));
            unitCodes.Add(new CodeDisplayName<string>(Piece, L["UnitType_Piece"]));
            unitCodes.Add(new CodeDisplayName<string>(Kilogram, L["UnitType_Kilogram"]));
            unitCodes.Add(new CodeDisplayName<string>(Gram, L["UnitType_Gram"]));
            unitCodes.Add(new CodeDisplayName<string>(Meter, L["UnitType_Metre"]));

            VariablesCache.Instance.Set("EInvoiceUnitCodes", unitCodes);
        }

        public static bool IsValid(string unitCode)
        {
            return All.Any(x => string.Equals(x, unitCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Example: "kgm" is valid ignoring case and comes back as "KGM", while "box" or null
        /// returns "NIU".
        /// </summary>
        public static string Normalize(string unitCode)
        {
            return IsValid(unitCode) ? unitCode.ToUpperInvariant() : Default;
        }

        /// <summary>
        /// A blank type uses the fallback. Otherwise the trimmed map lookup comes first, then the
        /// type itself if it is a unit code, then the fallback, giving NIU if the fallback is
        /// missing or unknown. The second check uses the untrimmed type, so (" c62", null) gives
        /// "NIU", and ("box", "grm") gives "GRM".
        /// </summary>
        public static string ResolveFromUnitType(string unitType, string fallbackUnitCode = null)
        {
            if (string.IsNullOrWhiteSpace(unitType))
                return Normalize(fallbackUnitCode);

            if (UnitTypeToUblCodeMap.TryGetValue(unitType.Trim(), out var mappedUnitCode))
                return mappedUnitCode;

            return IsValid(unitType) ? Normalize(unitType) : Normalize(fallbackUnitCode);
        }

        /// <summary>
        /// This matches display names ignoring case, so the result depends on the current
        /// translations; "NIU" matches because its display name is the code itself.
        /// </summary>
        public bool IsValidUnitCodeName(string unitCodeName)
        {
            if (string.IsNullOrWhiteSpace(unitCodeName))
                return false;

            return UnitCodes.Any(x => string.Equals(x.DisplayName, unitCodeName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
