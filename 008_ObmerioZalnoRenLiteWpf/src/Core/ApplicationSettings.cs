/*
 * Holds the application-wide settings that come from the first adjustment record and its
 * name/value properties, and offers typed lookup of those values. The parameterless LoadData
 * resets the property dictionary, fetches all adjustments and passes the first one to
 * LoadData(AdjustmentDto). That overload copies the id, company name and logo, merges the stored
 * properties, and then applies the theme, culture and layout size from the user's MainSettings. It
 * then raises Changed and records the current database name and description. GetPropertyValue
 * converts the stored values, which are often strings, to the requested type.
 */
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.Wpf.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core
{
    public class ApplicationSettings : BindableBase, IApplicationSettings, IDisposable
	{
		#region Fields

		private Guid? id;
		private string themeName = "Office2007Blue";
		private string cultureName = "tr-TR";
		private string companyName;
		private byte[] companyLogo;
		private LayoutSize layoutSize;
		private string currentDatabaseName;
		private string currentDatabaseDescription;
		private IAdjustmentAppService adjustmentDataService;
		private IAdjustmentPropertyRepository adjustmentPropertyDataService;

		/// <summary>
		/// Resolved from the host on every access rather than kept in a field.
		/// </summary>
		private ICultureManager CultureManager =>
			HostManager.GetRequiredService<ICultureManager>();

		#endregion

		#region Properties

		public Guid? Id
		{
			get => this.id;
			set => SetProperty(ref this.id, value);
		}

		public string ThemeName
		{
			get => this.themeName;
			set => SetProperty(ref this.themeName, value);
		}

		public string CultureName
		{
			get => this.cultureName;
			set => SetProperty(ref this.cultureName, value);
		}

		public string CompanyName
		{
			get => this.companyName;
			set => SetProperty(ref this.companyName, value);
		}

		public byte[] CompanyLogo
		{
			get => this.companyLogo;
			set => SetProperty(ref this.companyLogo, value);
		}

		public LayoutSize LayoutSize
		{
			get => this.layoutSize;
			set => SetProperty(ref this.layoutSize, value);
		}

		public string CurrentDatabaseName
		{
			get => this.currentDatabaseName;
			set => SetProperty(ref this.currentDatabaseName, value);
		}

		public string CurrentDatabaseDescription
		{
			get => this.currentDatabaseDescription;
			set => SetProperty(ref this.currentDatabaseDescription, value);
		}

		/// <summary>
		/// Keys are adjustment property names plus "AdjustmentId"; the dictionary stays null until
		/// one of the LoadData overloads or the setter assigns it.
		/// </summary>
		private Dictionary<string, object> properties;

		public Dictionary<string, object> Properties
		{
			get => this.properties;
			set => SetProperty(ref this.properties, value);
		}

		#endregion

		#region Constructors

		public ApplicationSettings(
			IAdjustmentAppService adjustmentDataService,
			IAdjustmentPropertyRepository adjustmentPropertyDataService)
		{
			this.adjustmentDataService = adjustmentDataService;
			this.adjustmentPropertyDataService = adjustmentPropertyDataService;

			// Keeps CultureName in step with the culture text reported by the culture manager for
			// the lifetime of this object.
			CultureManager.Changed += CultureManager_Changed;
		}

		#endregion

		#region Methods

		private void ThemingManager_Changed(object sender, TextEventArgs e)
		{
			ThemeName = e.Text;
		}

		private void CultureManager_Changed(object sender, TextEventArgs e)
		{
			CultureName = e.Text;
		}

		private void LayoutSizeManager_Changed(object sender, TextEventArgs e)
		{
			// Enum.Parse throws when the text is not a LayoutSize member name.
			LayoutSize = Enum.Parse<LayoutSize>(e.Text);
		}

		public event EventHandler Changed;

		/// <summary>
		/// Inserts new keys and overwrites existing ones; the dictionary must already exist, so
		/// call this after LoadData.
		/// </summary>
		public void SetProperties(IDictionary<string, object> items)
		{
			foreach (var item in items)
			{
				if (!this.properties.ContainsKey(item.Key))
				{
					this.properties.Add(item.Key, item.Value);
				}
				else
				{
					this.properties[item.Key] = item.Value;
				}
			}
		}

		public T GetPropertyValue<T>(string key)
		{
			// A null dictionary, a missing key and a stored null all yield default(T), for example
			// 0 for int or null for string.
			if (this.properties == null || !this.properties.TryGetValue(key, out var value) || value == null)
				return default;

			// Eğer doğrudan uygunsa
			if (value is T direct)
			{
				return direct;
			}

			// Eğer string geldiyse ve T enum/bool vs. ise dönüştürmeyi dene
			if (value is string sValue)
			{
				var targetType = typeof(T);

				// Nullable<T> için temel tür alalım
				var underlyingType = Nullable.GetUnderlyingType(targetType) ?? targetType;

				if (underlyingType == typeof(string))
				{
					return (T)(object)sValue;
				}

				if (underlyingType == typeof(bool))
				{
					// "1" counts as true; any text bool.TryParse rejects, such as "0" or "yes",
					// gives false, even for bool?, rather than default.
					if (sValue == "1")
						return (T)(object)true;

					if (bool.TryParse(sValue, out var boolResult))
						return (T)(object)boolResult;

					return (T)(object)false;
				}

				if (underlyingType.IsEnum)
				{
					// Matching ignores case. If no member matches, the code falls through to
					// Convert.ChangeType, which cannot build an enum from a string, so the catch
					// returns default.
					if (Enum.TryParse(underlyingType, sValue, true, out var enumValue))
					{
						return (T)enumValue;
					}
				}

				// Primitive tipler için Convert.ChangeType denemesi
				try
				{
					// Converting to the underlying type lets "42" requested as int? become 42;
					// number parsing follows the current culture.
					return (T)Convert.ChangeType(sValue, underlyingType);
				}
				catch
				{
					// Dönüşüm başarısız olursa varsayılanı dön
					return default;
				}
			}

			// Diğer durumlar için Convert.ChangeType ile dönmeyi deneyelim
			try
			{
				// Uses typeof(T) rather than the underlying type, so a stored long requested as
				// int? throws here and yields default.
				return (T)Convert.ChangeType(value, typeof(T));
			}
			catch
			{
				return default;
			}
		}

		public async Task LoadData()
		{
			// A fresh dictionary ensures that keys from an earlier load do not survive a reload.
			this.properties = new Dictionary<string, object>();

			var adjustmentListResponse = await this.adjustmentDataService.GetAllAsync();

			// When the response carries no data, nothing is loaded and nothing is thrown; only an
			// empty list throws.
			if (adjustmentListResponse.TryGetData(out var adjustments))
			{
				var adjustment = adjustments.FirstOrDefault();

				if (adjustment != null)
				{
					await this.LoadData(adjustment);
				}
				else
				{
					throw new Exception("No adjustment data found.");
				}
			}
		}

		public async Task LoadData(AdjustmentDto adjustment)
		{
			if (adjustment != null)
			{
				if (this.properties == null)
				{
					this.properties = new Dictionary<string, object>();
				}

				// Written before the merge below, so a stored property named "AdjustmentId" would
				// replace it.
				this.properties["AdjustmentId"] = adjustment.Id;
				this.Id = adjustment.Id;
				this.CompanyName = adjustment.CompanyName;
				this.CompanyLogo = adjustment.CompanyLogo;

				var adjustmentPropertyListResponse = await this.adjustmentPropertyDataService.GetPropertiesAsync(adjustment.Id);

				if (adjustmentPropertyListResponse.TryGetData(out var properties))
				{
					foreach (var item in properties)
					{
						// Blank names are skipped; when two items share a name, the later value
						// wins.
						if (!string.IsNullOrWhiteSpace(item?.Name))
						{
							this.properties[item.Name] = item.Value;
						}
					}

					// Theme, culture and layout are applied only when the property fetch returned
					// data; a new MainSettings is the fallback when none is stored.
					var mainSettings = HostManager.GetRequiredService<IUserSettingsManager>().GetObject<MainSettings>(nameof(MainSettings), new MainSettings());

					ApplicationThemeHelper.ApplicationThemeName = mainSettings?.ThemeName;

					var cultureName = mainSettings?.CultureName;

					// An invalid culture falls back to tr-TR, whereas an invalid layout size below
					// leaves the current size unchanged.
					if (!this.CultureManager.IsValid(cultureName))
					{
						cultureName = "tr-TR";
					}

					this.CultureManager.ChangeCulture(cultureName);

					var layoutSizeName = mainSettings?.LayoutSizeName;
					var layoutSizeManager = HostManager.GetRequiredService<LayoutSizeManager>();

					if (layoutSizeManager.IsValid(layoutSizeName))
					{
						layoutSizeManager.ChangeLayoutSize(layoutSizeName);
					}

					// Raised before the database name and description are set, so handlers still
					// see the previous values.
					this.Changed?.Invoke(this, EventArgs.Empty);

					this.CurrentDatabaseName = HostManager.CurrentDatabaseName;
					var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
					this.CurrentDatabaseDescription = databaseSetting.description;
				}
			}
		}
		#endregion
    }
}
