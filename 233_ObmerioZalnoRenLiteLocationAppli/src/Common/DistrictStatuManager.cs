/*
 * Builds localized district status entries (Active, Passive, Archived) and a filter list that puts
 * an empty-code "All" entry in front of them, then stores both in VariablesCache under their
 * property names. Either getter runs Load when its field is null, and every culture change runs
 * Load again so display names follow the current culture. Load clears and refills the existing
 * lists, so references held elsewhere see the new names. IsValid checks only the status list, so
 * the "All" code never passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Common
{
    /// <summary>
    /// İlçe durum yönetimi
    /// </summary>
    public class DistrictStatuManager : IManagerLoader
    {
        List<CodeDisplayName<string>> districtStatu;
        List<CodeDisplayName<string>> districtStatuFilters;

        /// <summary>
        /// Both services are resolved from HostManager on each access and are not stored in fields.
        /// </summary>
        ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        /// <summary>
        /// İlçe durumları
        /// </summary>
        public List<CodeDisplayName<string>> DistrictStatu
        {
            get
            {
                if (districtStatu == null)
                    Load();

                return districtStatu;
            }
            set => districtStatu = value;
        }

        /// <summary>
        /// İlçe durumları filtre
        /// </summary>
        public List<CodeDisplayName<string>> DistrictStatuFilters
        {
            get
            {
                if (districtStatuFilters == null)
                    Load();

                return districtStatuFilters;
            }
            set => districtStatuFilters = value;
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public DistrictStatuManager()
        {
            // Because of this subscription, ICultureManager must be resolvable whenever an
            // instance is constructed.
            CultureManager.Changed += new TextEventHandler(Culture_Changed);
        }

        private void Culture_Changed(object sender, System.EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// İlçe durumlarını yükle
        /// </summary>
        public void Load()
        {
            if (districtStatu == null)
                districtStatu = new List<CodeDisplayName<string>>();
            // Clearing keeps the same list object across reloads instead of replacing it.
            districtStatu.Clear();
            districtStatu.Add(new CodeDisplayName<string>("Active", L["DistrictStatu_Active"], true));
            districtStatu.Add(new CodeDisplayName<string>("Passive", L["DistrictStatu_Passive"], true));
            districtStatu.Add(new CodeDisplayName<string>("Archived", L["DistrictStatu_Archived"], true));

            if (districtStatuFilters == null)
                districtStatuFilters = new List<CodeDisplayName<string>>();
            districtStatuFilters.Clear();
            // The empty code marks the "All" option, so the filter list ends up with four entries:
            // All, Active, Passive, Archived.
            districtStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            // Adds the same item objects that districtStatu holds, so both lists share these
            // entries.
            districtStatuFilters.AddRange(districtStatu);

            // The cache keys are the strings "DistrictStatu" and "DistrictStatuFilters", taken
            // from nameof.
            VariablesCache.Instance.Set(nameof(DistrictStatu), districtStatu);
            VariablesCache.Instance.Set(nameof(DistrictStatuFilters), districtStatuFilters);
        }

        /// <summary>
        /// Belirtilen ilçe durum kodunun geçerli olup olmadığını
        /// kontrol eder
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsValid(string code)
        {
            // Null, empty or whitespace codes fail before the lookup, so the filter's empty "All"
            // code is never valid.
            if (string.IsNullOrWhiteSpace(code))
                return false;

            // Goes through the property, so the first call loads the list. The match ignores case,
            // so "archived" matches "Archived".
            return DistrictStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
