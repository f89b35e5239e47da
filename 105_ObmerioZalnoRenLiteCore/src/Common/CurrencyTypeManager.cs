/*
 * Keeps one shared, lazily built list of three currencies, TRY, USD and EUR, with names looked up
 * through the translation source, and rebuilds it whenever the culture manager reports a change.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class CurrencyTypeManager
{
	private static List<CurrencyTypeItem> currencyTypes;

	private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

	private static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

	public static event TextEventHandler Changed;

	public static List<CurrencyTypeItem> CurrencyTypes
	{
		get
		{
			if (currencyTypes == null)
			{
				LoadCurrencyTypes();
			}
			return currencyTypes;
		}
		set
		{
			currencyTypes = value;
		}
	}

	static CurrencyTypeManager()
	{
		CultureManager.Changed += Culture_Changed;
	}

	private static void Culture_Changed(object sender, System.EventArgs e)
	{
		LoadCurrencyTypes();
	}

	public static void LoadCurrencyTypes()
	{
		if (currencyTypes == null)
		{
			currencyTypes = new List<CurrencyTypeItem>();
		}
		// The list is cleared and refilled in place, so callers already holding it see the new
		// names; a list assigned through the setter is itself emptied and refilled here.
		currencyTypes.Clear();
		currencyTypes.Add(new CurrencyTypeItem
		{
			Name = L["CurrencyType_TRY"],
			Code = "TRY"
		});
		currencyTypes.Add(new CurrencyTypeItem
		{
			Name = L["CurrencyType_USD"],
			Code = "USD"
		});
		currencyTypes.Add(new CurrencyTypeItem
		{
			Name = L["CurrencyType_EUR"],
			Code = "EUR"
		});
	}
}
