/*
 * Keeps one shared, lazily built list of ten receipt types and derives views from it by each
 * item's one-letter Type: StockTypes takes Types S and I, CustomerTransactionTypes takes M, and
 * each Filter variant puts an All entry with an empty code first. Every derived getter builds a
 * new list on each call, while the items in it are shared. A culture change reloads the base list
 * in place.
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class ReceiptTypeManager
{
	private static List<ReceiptTypeItem> receiptTypes;

	/// <summary>
	/// Types counted as stock; the two C items, CaseCollection and CasePayment, fall in neither
	/// this nor the customer set and appear only in ReceiptTypes and ReceiptTypesFilter.
	/// </summary>
	private static List<string> stockDocumentTypes = new List<string> { "S", "I" };

	private static List<string> customerDocumentTypes = new List<string> { "M" };

	private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

	private static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

	public static List<ReceiptTypeItem> ReceiptTypesFilter
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			// A new list on each call, so callers may change it without touching the cache; it
			// holds eleven entries, All then the ten types.
			List<ReceiptTypeItem> list = new List<ReceiptTypeItem>
			{
				new ReceiptTypeItem
				{
					Code = "",
					DisplayName = L["All"]
				}
			};
			list.AddRange(receiptTypes);
			return list;
		}
		// Like every setter in this class, this replaces the whole base list, not just the view it
		// is named for.
		set
		{
			receiptTypes = value;
		}
	}

	public static List<ReceiptTypeItem> ReceiptTypes
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			return receiptTypes;
		}
		set
		{
			receiptTypes = value;
		}
	}

	public static List<ReceiptTypeItem> StockTypes
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			List<ReceiptTypeItem> list = new List<ReceiptTypeItem>();
			// Keeps load order, giving six items: PurchaseReturnInvoice, SalesInvoice,
			// TemporaryPurchaseInvoice, TemporarySalesInvoice, PurchaseInvoice,
			// SalesReturnInvoice.
			list.AddRange(receiptTypes.Where((ReceiptTypeItem w) => stockDocumentTypes.Contains(w.Type)));
			return list;
		}
		set
		{
			receiptTypes = value;
		}
	}

	public static List<ReceiptTypeItem> StockTypesFilter
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			List<ReceiptTypeItem> list = new List<ReceiptTypeItem>
			{
				new ReceiptTypeItem
				{
					Code = "",
					DisplayName = L["All"]
				}
			};
			list.AddRange(receiptTypes.Where((ReceiptTypeItem w) => stockDocumentTypes.Contains(w.Type)));
			return list;
		}
		set
		{
			receiptTypes = value;
		}
	}

	public static List<ReceiptTypeItem> CustomerTransactionTypes
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			List<ReceiptTypeItem> list = new List<ReceiptTypeItem>();
			// Only Debt and Receivable have Type M, so this returns two items, and the filter
			// version three with All.
			list.AddRange(receiptTypes.Where((ReceiptTypeItem w) => customerDocumentTypes.Contains(w.Type)));
			return list;
		}
		set
		{
			receiptTypes = value;
		}
	}

	public static List<ReceiptTypeItem> CustomerTransactionTypesFilter
	{
		get
		{
			if (receiptTypes == null)
			{
				LoadReceiptTypes();
			}
			List<ReceiptTypeItem> list = new List<ReceiptTypeItem>
			{
				new ReceiptTypeItem
				{
					Code = "",
					DisplayName = L["All"]
				}
			};
			list.AddRange(receiptTypes.Where((ReceiptTypeItem w) => customerDocumentTypes.Contains(w.Type)));
			return list;
		}
		set
		{
			receiptTypes = value;
		}
	}

	static ReceiptTypeManager()
	{
		CultureManager.Changed += Culture_Changed;
	}

	private static void Culture_Changed(object sender, System.EventArgs e)
	{
		// Lists already returned by the derived getters keep the old items and names, since the
		// reload builds new item objects.
		LoadReceiptTypes();
	}

	public static void LoadReceiptTypes()
	{
		if (receiptTypes == null)
		{
			receiptTypes = new List<ReceiptTypeItem>();
		}
		// The order of the adds below sets the order of every derived view.
		receiptTypes.Clear();
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "I",
			DisplayName = L["ReceiptType_PurchaseReturnInvoice"],
			Code = "PurchaseReturnInvoice"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "M",
			DisplayName = L["ReceiptType_Debt"],
			Code = "Debt"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "I",
			DisplayName = L["ReceiptType_SalesInvoice"],
			Code = "SalesInvoice"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "S",
			DisplayName = L["ReceiptType_TemporaryPurchaseInvoice"],
			Code = "TemporaryPurchaseInvoice"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "C",
			DisplayName = L["ReceiptType_CaseCollection"],
			Code = "CaseCollection"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "S",
			DisplayName = L["ReceiptType_TemporarySalesInvoice"],
			Code = "TemporarySalesInvoice"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "C",
			DisplayName = L["ReceiptType_CasePayment"],
			Code = "CasePayment"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "I",
			DisplayName = L["ReceiptType_PurchaseInvoice"],
			Code = "PurchaseInvoice"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "M",
			DisplayName = L["ReceiptType_Receivable"],
			Code = "Receivable"
		});
		receiptTypes.Add(new ReceiptTypeItem
		{
			Type = "I",
			DisplayName = L["ReceiptType_SalesReturnInvoice"],
			Code = "SalesReturnInvoice"
		});
	}

	public static bool IsValid(string receiptTypeName)
	{
		if (string.IsNullOrEmpty(receiptTypeName))
		{
			return false;
		}
		// Matches translated display names case-insensitively over all ten types, the C ones
		// included; the field is read directly, so it must be loaded first.
		return receiptTypes.Any((ReceiptTypeItem w) => w.DisplayName.ToLower() == receiptTypeName.ToLower());
	}
}
