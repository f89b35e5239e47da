/*
 * Builds the VAT rate choice lists: six percentage rates, each flagged by membership in
 * activeVatRates, and a filter list that puts a translated "All" entry with a null code first and
 * then the same rates. Both getters call Load on first read when their list is null. The
 * constructor subscribes to culture changes so Load reruns and the "All" label is translated
 * again. Each Load also stores both lists in VariablesCache under fixed keys.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common
{
    public class VatRateManager : IManagerLoader
    {
        /// <summary>
        /// Resolved from HostManager on every access, not kept in a field.
        /// </summary>
        private ITranslationSource L
        {
            get 
            { 
                return HostManager.GetRequiredService<ITranslationSource>(); 
            }
        }

        private ICultureManager CultureManager
        {
            get 
            { 
                return HostManager.GetRequiredService<ICultureManager>(); 
            }
        }

        private List<CodeDisplayName<int?>>? vatRates = null;
        private List<CodeDisplayName<int?>>? vatRateFilters = null;

        /// <summary>
        /// Rates in this set pass true as the third CodeDisplayName argument; 8 and 18 pass false.
        /// </summary>
        private static readonly HashSet<int> activeVatRates = [0, 1, 10, 20];

        public List<CodeDisplayName<int?>> VatRates
        {
            get
            {
                if (vatRates == null)
                {
                    Load();
                }

                return vatRates!;
            }
            set
            {
                vatRates = value;
            }            
        }

        public List<CodeDisplayName<int?>> VatRateFilters
        {
            get
            {
                if (vatRateFilters == null)
                {
                    Load();
                }

                return vatRateFilters!;
            }
            set
            {
                vatRateFilters = value;
            }
        }
        public VatRateManager() 
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (vatRates == null)
            {
                vatRates = [];
            }

            // Clearing and refilling the existing list, instead of assigning a new one, keeps
            // references held elsewhere pointing at the new contents, including a list passed in
            // through the setter.
            vatRates.Clear();

            foreach (int vatRate in new[] { 0, 1, 8, 10, 18, 20 })
            {
                // The percent sign comes first, so 18 is shown as "%18".
                vatRates.Add(new CodeDisplayName<int?>(vatRate, $"%{vatRate}", activeVatRates.Contains(vatRate)));
            }

            if (vatRateFilters == null)
            {
                vatRateFilters = [];
            }

            vatRateFilters.Clear();
            // The null code stands for no filter; its label comes from L in the current culture.
            vatRateFilters.Add(new CodeDisplayName<int?>(null, L["All"], true));
            vatRateFilters.AddRange(vatRates);

            VariablesCache.Instance.Set("VatRates", vatRates);
            VariablesCache.Instance.Set("VatRateFilters", vatRateFilters);
        }
    }
}
