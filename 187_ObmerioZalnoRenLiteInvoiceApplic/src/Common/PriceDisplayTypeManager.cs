#region using directives

using Obmerio.Core.Common;

#endregion

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Common
{
    /// <summary>
    /// Fiyatların gösterim şeklini yönetir.
    /// </summary>
    public class PriceDisplayTypeManager : IManagerLoader
    {
        #region Properties

        /// <summary>
        /// The services are resolved on every access instead of being cached in fields, so each
        /// read goes through HostManager.
        /// </summary>
        private ITranslationSource L { get { return HostManager.GetRequiredService<ITranslationSource>(); } }
        private ICultureManager CultureManager { get { return HostManager.GetRequiredService<ICultureManager>(); } }
        private List<CodeDisplayName<string>>? priceDisplayTypes;
        private List<CodeDisplayName<string>>? priceDisplayTypeFilters;

        /// <summary>
        /// Fiyat gösterim türleri.
        /// <para>Kdv hariç fiyatlar: VatExcluded</para>
        /// <para>Kdv dahil fiyatlar: VatIncluded</para>
        /// </summary>
        public List<CodeDisplayName<string>> PriceDisplayTypes
        {
            get
            {
                // The list is built lazily on the first read. An assigned list is returned as it
                // is, until Load or LoadPriceDisplayTypes rebuilds it.
                if (this.priceDisplayTypes == null)
                {
                    this.LoadPriceDisplayTypes();
                }

                return this.priceDisplayTypes!;
            }
            set { this.priceDisplayTypes = value; }
        }

        /// <summary>
        /// <para>Tümü: "" boş olarak atanıyor.</para>
        /// <para>Kdv hariç fiyatlar: VatExcluded</para>
        /// <para>Kdv dahil fiyatlar: VatIncluded</para>
        /// </summary>
        public List<CodeDisplayName<string>> PriceDisplayTypeFilters
        {
            get
            {
                if (this.priceDisplayTypeFilters == null)
                {
                    // This calls the full Load, which also rebuilds PriceDisplayTypes and writes
                    // both lists to VariablesCache.
                    this.Load();
                }
                return this.priceDisplayTypeFilters!;
            }
            set { this.priceDisplayTypeFilters = value; }
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public PriceDisplayTypeManager()
        {
            // The subscription happens in the constructor, so constructing this class requires
            // ICultureManager to be registered already. The manager is never unsubscribed, so it
            // lives as long as the culture manager does.
            this.CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            // A culture change rebuilds both lists so the localized display names follow the new
            // language.
            this.Load();
        }
        /// <summary>
        /// Fiyat gösterim türlerini yükler.
        /// </summary>
        public void Load()
        {
            // The types must be loaded before the filters, because the filter list copies their
            // entries after the "All" item.
            this.LoadPriceDisplayTypes();

            if (this.priceDisplayTypeFilters == null)
            {
                this.priceDisplayTypeFilters = new List<CodeDisplayName<string>>();
            }

            // Clearing the list reuses the same instance, so holders of the reference see the
            // refreshed contents. The empty code for "All" means no filter.
            this.priceDisplayTypeFilters.Clear();
            this.priceDisplayTypeFilters.Add(new CodeDisplayName<string>(string.Empty, this.L["All"], true));
            this.priceDisplayTypeFilters.AddRange(this.priceDisplayTypes!);

            // The same list instances are cached, so later Loads update the cached lists in place.
            VariablesCache.Instance.Set("PriceDisplayTypes", this.priceDisplayTypes!);
            VariablesCache.Instance.Set("PriceDisplayTypeFilters", this.priceDisplayTypeFilters!);
        }

        /// <summary>
        /// <para>Kdv hariç fiyatlar: VatExcluded</para>
        /// <para>Kdv dahil fiyatlar: VatIncluded</para>
        /// </summary>
        public void LoadPriceDisplayTypes()
        {
            if (this.priceDisplayTypes == null)
            {
                this.priceDisplayTypes = new List<CodeDisplayName<string>>();
            }

            // Rebuilding replaces every item, so code holding an old CodeDisplayName object keeps
            // the old localized name.
            this.priceDisplayTypes.Clear();
            this.priceDisplayTypes.Add(new CodeDisplayName<string>("VatExcluded", this.L["PriceDisplayType_VatExcluded"], true));
            this.priceDisplayTypes.Add(new CodeDisplayName<string>("VatIncluded", this.L["PriceDisplayType_VatIncluded"], true));
        }

        /// <summary>
        /// Gelen fiyat gösterim türü bilgisinin geçerli olup olmadığını kontrol eder.
        /// </summary>
        /// <param name="priceDisplayTypeName">Fiyat gösterim türü bilgisi.</param>
        /// <returns>Geçerli ise true, geçersiz ise false değerini döndürür.</returns>
        public bool IsValid(string priceDisplayTypeName)
        {
            if (string.IsNullOrEmpty(priceDisplayTypeName))
            {
                return false;
            }

            // The name is matched against the localized DisplayName, not against the code,
            // ignoring case. A valid name therefore depends on the current culture, and a code
            // such as "VatIncluded" matches only if it equals that text.
            return this.PriceDisplayTypes.Any(w => w.DisplayName.ToLower() == priceDisplayTypeName.ToLower());
        }
    }
}
