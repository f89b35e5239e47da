/*
 * Builds localized lists of installment plan status codes and offers two static checks on raw
 * status strings. Both list properties are built lazily through Load. Load fills the status list
 * first, then copies its four entries behind an "All" entry with an empty code to form the filter
 * list, and stores both in VariablesCache. A culture change runs Load again, which refills the
 * same list objects in place with new translations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPlanStatusManager : IManagerLoader
    {
        public const string Draft = "Draft";
        public const string Active = "Active";
        public const string Closed = "Closed";
        public const string Canceled = "Canceled";

        /// <summary>
        /// Both properties are expression-bodied, so every access to L or CultureManager asks
        /// HostManager for the service again.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        private List<CodeDisplayName<string>> installmentPlanStatuses;
        public List<CodeDisplayName<string>> InstallmentPlanStatuses
        {
            get
            {
                // Reading either list while its field is null runs the full Load. Assigning null
                // through the setter therefore makes the next read rebuild both lists.
                if (installmentPlanStatuses == null)
                    Load();
                return installmentPlanStatuses;
            }
            set { installmentPlanStatuses = value; }
        }

        private List<CodeDisplayName<string>> installmentPlanStatusFilters;
        public List<CodeDisplayName<string>> InstallmentPlanStatusFilters
        {
            get
            {
                if (installmentPlanStatusFilters == null)
                    Load();
                return installmentPlanStatusFilters;
            }
            set { installmentPlanStatusFilters = value; }
        }

        public InstallmentPlanStatusManager()
        {
            // The subscription happens during construction, so the culture service must be
            // available through HostManager before the manager is created.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public string GetDisplayName(string code)
        {
            // The match is exact and case-sensitive, while IsClosedStatus ignores case. For
            // example, "closed" finds no entry here and comes back unchanged, yet
            // IsClosedStatus("closed") returns true.
            var item = InstallmentPlanStatuses.FirstOrDefault(w => w.Code == code);
            if (item == null)
                return code;
            return item.DisplayName;
        }

        public static bool IsClosedStatus(string status)
        {
            return string.Equals(status, Closed, StringComparison.OrdinalIgnoreCase) ||
                   string.Equals(status, Canceled, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ShouldAlignTotalAmountToPaidAmount(string status)
        {
            return string.Equals(status, Canceled, StringComparison.OrdinalIgnoreCase);
        }

        public void Load()
        {
            if (installmentPlanStatuses == null)
                installmentPlanStatuses = new List<CodeDisplayName<string>>();
            // Clearing instead of replacing keeps the list instance that callers and the cache
            // already hold. It also discards any list the setter installed.
            installmentPlanStatuses.Clear();
            installmentPlanStatuses.Add(new CodeDisplayName<string>(Draft, L["InstallmentPlanStatus_Draft"], true));
            installmentPlanStatuses.Add(new CodeDisplayName<string>(Active, L["InstallmentPlanStatus_Active"], true));
            installmentPlanStatuses.Add(new CodeDisplayName<string>(Closed, L["InstallmentPlanStatus_Closed"], true));
            installmentPlanStatuses.Add(new CodeDisplayName<string>(Canceled, L["InstallmentPlanStatus_Canceled"],
                true));

            if (installmentPlanStatusFilters == null)
                installmentPlanStatusFilters = new List<CodeDisplayName<string>>();
            installmentPlanStatusFilters.Clear();
            // The filter list is built after the status list because AddRange copies that list's
            // current entries. The result has five items, with the empty-code entry first.
            installmentPlanStatusFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            installmentPlanStatusFilters.AddRange(installmentPlanStatuses);

            VariablesCache.Instance.Set("InstallmentPlanStatuses", installmentPlanStatuses);
            VariablesCache.Instance.Set("InstallmentPlanStatusFilters", installmentPlanStatusFilters);
        }
    }
}
