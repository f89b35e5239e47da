/*
 * Builds localized province status entries (Active, Passive, Archived) and a filter list that
 * starts with an empty-code "All" entry, then places both in VariablesCache under their property
 * names. A getter calls Load when its field is still null, and each culture change event calls
 * Load again to refresh the translated names. Load reuses the existing list objects by clearing
 * and refilling them. IsValid looks up codes in the status list only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Common
{
    /// <summary>
    /// İl durum yönetimi
    /// </summary>
    public class ProvinceStatuManager : IManagerLoader
    {
        List<CodeDisplayName<string>> provinceStatu;
        List<CodeDisplayName<string>> provinceStatuFilters;

        /// <summary>
        /// These are resolved through HostManager on every use, not cached.
        /// </summary>
        ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        /// <summary>
        /// İl durumları
        /// </summary>
        public List<CodeDisplayName<string>> ProvinceStatu
        {
            get
            {
                if (provinceStatu == null)
                    Load();

                return provinceStatu;
            }
            set => provinceStatu = value;
        }

        /// <summary>
        /// İl durumları filtre
        /// </summary>
        public List<CodeDisplayName<string>> ProvinceStatuFilters
        {
            get
            {
                if (provinceStatuFilters == null)
                    Load();

                return provinceStatuFilters;
            }
            set => provinceStatuFilters = value;
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public ProvinceStatuManager()
        {
            // ICultureManager must already be registered with HostManager when this constructor
            // runs.
            CultureManager.Changed += new TextEventHandler(Culture_Changed);
        }

        private void Culture_Changed(object sender, System.EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// İl durumlarını yükle
        /// </summary>
        public void Load()
        {
            if (provinceStatu == null)
                provinceStatu = new List<CodeDisplayName<string>>();
            // Reusing the list keeps earlier references, including the cached one, pointing at the
            // refreshed entries.
            provinceStatu.Clear();
            provinceStatu.Add(new CodeDisplayName<string>("Active", L["ProvinceStatu_Active"], true));
            provinceStatu.Add(new CodeDisplayName<string>("Passive", L["ProvinceStatu_Passive"], true));
            provinceStatu.Add(new CodeDisplayName<string>("Archived", L["ProvinceStatu_Archived"], true));

            if (provinceStatuFilters == null)
                provinceStatuFilters = new List<CodeDisplayName<string>>();
            provinceStatuFilters.Clear();
            // The empty code stands for "no status filter". Three statuses plus this entry give
            // four filter items.
            provinceStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            // Shares the same entry objects with provinceStatu.
            provinceStatuFilters.AddRange(provinceStatu);

            // The keys come from nameof: "ProvinceStatu" and "ProvinceStatuFilters".
            VariablesCache.Instance.Set(nameof(ProvinceStatu), provinceStatu);
            VariablesCache.Instance.Set(nameof(ProvinceStatuFilters), provinceStatuFilters);
        }

        /// <summary>
        /// Belirtilen il durum kodunun geçerli olup olmadığını
        /// kontrol eder
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsValid(string code)
        {
            // Blank input fails before the lookup, so "All" never counts as a valid status.
            if (string.IsNullOrWhiteSpace(code))
                return false;

            // Reading the property loads the list lazily. A case-insensitive ordinal compare
            // accepts "passive" for "Passive".
            return ProvinceStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
