/*
 * Holds application-wide settings: theme, culture, company name and logo, layout size, the current
 * database, and a string-keyed property bag. Every property setter goes through
 * BindableBase.SetProperty. LoadData() clears the bag, fetches the adjustment records, and passes
 * the first one to LoadData(adjustment). That overload copies the company fields, fills the bag
 * from the record's properties, and applies theme, culture and layout size from the user's
 * "MainSettings". It then raises Changed and records the current database. GetPropertyValue reads
 * bag entries back as a requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpf.Core;

using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.Wpf.Common;

namespace Obmerio.ZalnoRen.Lite.Core
{
    public class ApplicationSettings : BindableBase, IApplicationSettings, IDisposable
    {
        /// <summary>
        /// Resolved from HostManager on every access instead of being cached in a field.
        /// </summary>
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        /// <summary>
        /// Defaults that stay in place until a culture event or LoadData changes them.
        /// </summary>
        private string themeName = "Office2007Blue";
        private string cultureName = "tr-TR";
        private int? id;
        private string companyName;
        private byte[] companyLogo;
        private LayoutSize layoutSize;
        private string currentDatabaseName;
        private string currentDatabaseDescription;

        private ZalnoRen.Lite.Adjustment.Domain.DataServices.IAdjustmentDataService dataService;

        public ApplicationSettings(ZalnoRen.Lite.Adjustment.Domain.DataServices.IAdjustmentDataService dataService)
        {
            this.dataService = dataService;
            // Every Changed event from the culture manager writes its text into CultureName, so
            // the ChangeCulture call in LoadData can update this object.
            CultureManager.Changed += CultureManager_Changed;
        }

        #region Properties

        private bool isLoading;

        /// <summary>
        /// Null until LoadData() creates it or Properties is assigned, and SetProperties and
        /// LoadData(adjustment) both write into it.
        /// </summary>
        private Dictionary<string, object> properties;


        public int? Id
        {
            get => id;
            set => SetProperty(ref id, value, nameof(Id));
        }

        public string ThemeName
        {
            get => themeName;
            set => SetProperty(ref themeName, value, nameof(ThemeName));
        }
        public string CultureName
        {
            get => cultureName;
            set => SetProperty(ref cultureName, value, nameof(CultureName));
        }

        public string CompanyName
        {
            get => companyName;
            set => SetProperty(ref companyName, value, nameof(CompanyName));
        }

        public byte[] CompanyLogo
        {
            get => companyLogo;
            set => SetProperty(ref companyLogo, value, nameof(CompanyLogo));
        }

        public LayoutSize LayoutSize
        {
            get => layoutSize;
            set => SetProperty(ref layoutSize, value, nameof(LayoutSize));
        }

        public string CurrentDatabaseName
        {
            get => currentDatabaseName;
            set => SetProperty(ref currentDatabaseName, value, nameof(CurrentDatabaseName));
        }

        public string CurrentDatabaseDescription
        {
            get => currentDatabaseDescription;
            set => SetProperty(ref currentDatabaseDescription, value, nameof(CurrentDatabaseDescription));
        }

        public Dictionary<string, object> Properties
        {
            get => properties;
            set => SetProperty(ref properties, value, nameof(Properties));
        }


        #endregion


        #region Event handlers
        private void ThemingManager_Changed(object sender, TextEventArgs e) => ThemeName = e.Text;
        private void CultureManager_Changed(object sender, TextEventArgs e) => CultureName = e.Text;
        /// <summary>
        /// Enum.Parse throws when the text is not a LayoutSize name.
        /// </summary>
        private void LayoutSizeManager_Changed(object sender, TextEventArgs e) => LayoutSize = Enum.Parse<LayoutSize>(e.Text);

        /// <summary>
        /// Raised after theme, culture and layout are applied in LoadData(adjustment), but before
        /// the database name and description are set.
        /// </summary>
        public event EventHandler Changed;
        #endregion

        /// <summary>
        /// Merges items into the bag: new keys are added, existing keys are overwritten, and keys
        /// absent from items are kept. The bag must already exist.
        /// </summary>
        public void SetProperties(IDictionary<string, object> items)
        {
            foreach (var item in items)
            {
                if (!properties.ContainsKey(item.Key))
                    properties.Add(item.Key, item.Value);
                else
                    properties[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// Returns default for a null bag, a missing key or a null value. For example, a stored "1"
        /// read as bool gives true, "yes" gives false, and "42" read as int? gives 42.
        /// </summary>
        public T GetPropertyValue<T>(string key)
        {
            if (properties == null)
                return default(T);
            if (!properties.TryGetValue(key, out var value) || value == null)
                return default(T);

            if (value is T t)
                return t;

            if (value is string s)
            {
                var type = typeof(T);
                // Unwraps Nullable so that an int? target is converted as int.
                var underlyingType = Nullable.GetUnderlyingType(type) ?? type;

                // string ise direkt
                if (underlyingType == typeof(string))
                    return (T)(object)s;

                // bool parse (true/false ve 1/0 için)
                if (underlyingType == typeof(bool))
                {
                    if (s == "1")
                        return (T)(object)true;
                    if (bool.TryParse(s, out var b))
                        return (T)(object)b;
                    return (T)(object)false;
                }

                // enum parse
                if (underlyingType.IsEnum && Enum.TryParse(underlyingType, s, true, out var enumObj))
                    return (T)enumObj;

                // Genel convert
                try
                {
                    return (T)Convert.ChangeType(s, underlyingType);
                }
                catch
                {
                    return default;
                }
            }

            // string değilse: cast veya convert dene
            try
            {
                // Handles non-string values, for example a stored long read as int. An overflow or
                // an unsupported conversion is caught and yields default.
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch
            {
                return default;
            }
        }

        /// <summary>
        /// Replaces the bag on each call, so entries from earlier loads are discarded. Only the
        /// first adjustment is used, and an empty list throws. A failed response leaves the bag
        /// empty and the other fields unchanged.
        /// </summary>
        public async Task LoadData()
        {
            try
            {
                isLoading = true;
                properties = new Dictionary<string, object>();

                var response = await dataService.GetAllAsync();
                if (response.TryGetData(out var adjustments))
                {
                    var adjustment = adjustments.FirstOrDefault();
                    if (adjustment != null)
                        await LoadData(adjustment);
                    else
                        throw new Exception("No adjustment data found.");
                }
                else
                    isLoading = false;

            }
            catch (Exception)
            {
                 throw;
            }
        }

        public async Task LoadData(AdjustmentEntity adjustment)
        {
            try
            {
                // When Id is null, fetching properties is skipped, but the theme, culture and
                // layout are still applied.
                this.Id = adjustment?.Id;
                this.CompanyName = adjustment.CompanyName;
                this.CompanyLogo = adjustment.CompanyLogo;

                if (Id.HasValue)
                {
                    var response = await dataService.GetPropertiesAsync(Id.Value);
                    // A failed properties response returns early, so no settings are applied and
                    // Changed is not raised.
                    if (response.TryGetData(out var tt))
                    {
                        foreach (var property in tt)
                        {
                            // Entries with blank names are skipped, and a later duplicate name
                            // overwrites an earlier one.
                            if (!string.IsNullOrWhiteSpace(property?.Name))
                                properties[property.Name] = property.Value;
                        }
                    }
                    else
                    {
                        isLoading = false;
                        return;
                    }
                }
                var mainSettings = HostManager.GetRequiredService<IUserSettingsManager>().GetObject("MainSettings", new MainSettings());
                // Applies the stored theme to the whole application through the DevExpress theme
                // helper.
                ApplicationThemeHelper.ApplicationThemeName = mainSettings?.ThemeName;
                var cultureName = mainSettings?.CultureName;
                // A missing or invalid culture name falls back to "tr-TR".
                if (!CultureManager.IsValid(cultureName))
                    cultureName = "tr-TR";
                CultureManager.ChangeCulture(cultureName);
                var layoutSizeName = mainSettings?.LayoutSizeName;
                // An invalid or missing layout size name leaves the current layout as it is.
                if (LayoutSizeManager.IsValid(layoutSizeName))
                    LayoutSizeManager.ChangeLayoutSize(layoutSizeName);

                Changed?.Invoke(this, EventArgs.Empty);

                CurrentDatabaseName = HostManager.CurrentDatabaseName;
                var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                // Reads the description of the current database's setting entry.
                CurrentDatabaseDescription = databaseSetting.description;

                isLoading = false;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
