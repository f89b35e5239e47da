/*
 * Keeps a shared, lazily built list of four payment types, OnCredit, Cash, CreditCard and Mixed,
 * with translated display names, plus a filter list led by an All entry whose code is empty. The
 * culture change handler reloads the filter list, which reloads the base list first.
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class PaymentTypeManager
{
	private static List<PaymentTypeItem> paymentTypes;

	private static List<PaymentTypeItem> paymentTypeFilters;

	private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

	private static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

	public static List<PaymentTypeItem> PaymentTypes
	{
		get
		{
			if (paymentTypes == null)
			{
				LoadPaymentTypes();
			}
			return paymentTypes;
		}
		set
		{
			// Replacing the list here leaves paymentTypeFilters as it was until
			// LoadPaymentTypeFilters runs; that call then clears and refills the assigned list.
			paymentTypes = value;
		}
	}

	public static List<PaymentTypeItem> PaymentTypeFilters
	{
		get
		{
			if (paymentTypeFilters == null)
			{
				LoadPaymentTypeFilters();
			}
			return paymentTypeFilters;
		}
		set
		{
			paymentTypeFilters = value;
		}
	}

	static PaymentTypeManager()
	{
		CultureManager.Changed += Culture_Changed;
	}

	private static void Culture_Changed(object sender, System.EventArgs e)
	{
		LoadPaymentTypeFilters();
	}

	public static void LoadPaymentTypeFilters()
	{
		LoadPaymentTypes();
		if (paymentTypeFilters == null)
		{
			paymentTypeFilters = new List<PaymentTypeItem>();
		}
		paymentTypeFilters.Clear();
		paymentTypeFilters.Add(new PaymentTypeItem
		{
			DisplayName = L["All"],
			Code = ""
		});
		// Copies the four freshly built items by reference, so the filter list has five entries
		// with All first.
		paymentTypeFilters.AddRange(paymentTypes);
	}

	public static void LoadPaymentTypes()
	{
		if (paymentTypes == null)
		{
			paymentTypes = new List<PaymentTypeItem>();
		}
		paymentTypes.Clear();
		paymentTypes.Add(new PaymentTypeItem
		{
			DisplayName = L["PaymentType_OnCredit"],
			Code = "OnCredit"
		});
		paymentTypes.Add(new PaymentTypeItem
		{
			DisplayName = L["PaymentType_Cash"],
			Code = "Cash"
		});
		paymentTypes.Add(new PaymentTypeItem
		{
			DisplayName = L["PaymentType_CreditCard"],
			Code = "CreditCard"
		});
		paymentTypes.Add(new PaymentTypeItem
		{
			DisplayName = L["PaymentType_Mixed"],
			Code = "Mixed"
		});
	}

	public static bool IsValid(string paymentTypeName)
	{
		if (string.IsNullOrEmpty(paymentTypeName))
		{
			return false;
		}
		// Validates a translated name, not a code, ignoring case; an unloaded list is not loaded
		// here, so PaymentTypes or a Load call must come first.
		return paymentTypes.Any((PaymentTypeItem w) => w.DisplayName.ToLower() == paymentTypeName.ToLower());
	}
}
