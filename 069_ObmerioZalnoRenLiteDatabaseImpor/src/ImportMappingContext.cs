/*
 * Keeps the state of one import run: for each target entity type, it maps integer source ids from
 * the legacy data to Guid ids and records which legacy ids already exist in the target. Callers
 * first feed it existing target records through RegisterExisting and the Load methods. After that,
 * GetOrCreateId and PreRegister hand out fresh Guids for rows being imported, while GetRequiredId
 * and GetOptionalId throw when a referenced id is unmapped. It also holds loaded stock
 * transactions and per-product purchase histories, so an outgoing detail can be priced from the
 * last earlier purchase. Name-keyed group lookups and the default customer group and brand ids
 * come from the same loaded data.
 */
using System.Collections.Generic;
using System.Globalization;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos;

public sealed class ImportMappingContext
{
	/// <summary>
	/// One map per entity type, created on first use by GetMap and keyed by source id.
	/// </summary>
	private readonly Dictionary<Type, Dictionary<int, Guid>> _maps = new();
	/// <summary>
	/// Holds trimmed legacy ids per entity type, compared ordinally, so "ab" and "AB" are distinct.
	/// </summary>
	private readonly Dictionary<Type, HashSet<string>> _persistedLegacyIds = new();
	private readonly Dictionary<string, Guid> _productGroupsByName = new(StringComparer.OrdinalIgnoreCase);
	private readonly Dictionary<string, Guid> _caseTransactionGroupsByName = new(StringComparer.OrdinalIgnoreCase);
	private Dictionary<int, StokIslem> _stockTransactions = new();
	/// <summary>
	/// Keyed by product source id. Each array is sorted by date, then transaction id, then detail
	/// id, and the binary search in GetStockTransactionDetailBuyPrice relies on that date order.
	/// </summary>
	private Dictionary<int, (DateTime OperationDate, int TransactionId, int DetailId, decimal UnitPrice)[]> _purchasePricesByProduct = new();

	public Guid? DefaultCustomerGroupId { get; private set; }

	public Guid? DefaultProductBrandId { get; private set; }

	/// <summary>
	/// Repeated calls with the same source id return the same Guid. Zero is not rejected here,
	/// unlike in GetRequiredId.
	/// </summary>
	public Guid GetOrCreateId<TEntity>(int sourceId)
	{
		var map = GetMap<TEntity>();
		if (!map.TryGetValue(sourceId, out var id))
		{
			id = Guid.NewGuid();
			map.Add(sourceId, id);
		}

		return id;
	}

	public void PreRegister<TEntity>(IEnumerable<int> sourceIds)
	{
		foreach (var sourceId in sourceIds) GetOrCreateId<TEntity>(sourceId);
	}

	public Guid GetRequiredId<TEntity>(int? sourceId, string ownerEntity, string foreignKey)
	{
		// Null and 0 both mean "no reference", so a required reference must be a non-zero mapped
		// id.
		if (sourceId is null or 0)
			throw new InvalidOperationException($"{ownerEntity}.{foreignKey} requires a non-zero source id.");

		if (GetMap<TEntity>().TryGetValue(sourceId.Value, out var id))
			return id;

		throw new InvalidOperationException($"{ownerEntity}.{foreignKey} source id {sourceId.Value.ToString(CultureInfo.InvariantCulture)} has no {typeof(TEntity).Name} mapping. Import or load the referenced records first.");
	}

	public Guid? GetOptionalId<TEntity>(int? sourceId)
	{
		// Only null or 0 yields null. A non-zero id without a mapping still throws rather than
		// being dropped.
		if (sourceId is null or 0)
			return null;

		if (GetMap<TEntity>().TryGetValue(sourceId.Value, out var id))
			return id;

		throw new InvalidOperationException($"Optional {typeof(TEntity).Name} source id {sourceId.Value.ToString(CultureInfo.InvariantCulture)} was provided but has no mapping. Import or load the referenced records first.");
	}

	public string? GetOptionalReceiptId(int? sourceId)
	{
		var id = GetOptionalId<StockTransactionEntity>(sourceId);
		// The receipt id is the mapped stock transaction Guid in hyphenated "D" text.
		return id?.ToString("D", CultureInfo.InvariantCulture);
	}

	public string? GetOptionalReceiptId(string? sourceId)
	{
		if (string.IsNullOrWhiteSpace(sourceId))
			return null;

		// Numeric text goes through the stock transaction map, so "42" becomes that transaction's
		// Guid text and "0" becomes null. Non-numeric text is returned unchanged and untrimmed.
		return int.TryParse(sourceId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var legacyId)
			? GetOptionalReceiptId(legacyId)
			: sourceId;
	}

	public void RegisterExisting<TEntity>(Guid id, string legacyId)
	{
		if (string.IsNullOrWhiteSpace(legacyId))
			return;

		var value = legacyId.Trim();
		// Legacy ids that are non-numeric or 0 enter only the persisted set, not the id map. A
		// later registration of the same number overwrites the earlier Guid.
		if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var sourceId) && sourceId != 0)
			GetMap<TEntity>()[sourceId] = id;

		GetPersistedLegacyIds<TEntity>().Add(value);
	}

	public void RegisterExisting<TEntity>(IEnumerable<TEntity> entities)
		where TEntity : ZalnoRenEntity
	{
		foreach (var entity in entities)
		{
			if (!string.IsNullOrWhiteSpace(entity.LegacyId))
				RegisterExisting<TEntity>(entity.Id, entity.LegacyId);
		}
	}

	public bool IsPersisted<TEntity>(string? legacyId)
	{
		// Trimming here matches the trimmed form stored by MarkPersisted and RegisterExisting.
		return !string.IsNullOrWhiteSpace(legacyId) && GetPersistedLegacyIds<TEntity>().Contains(legacyId.Trim());
	}

	public void MarkPersisted<TEntity>(string? legacyId)
	{
		if (!string.IsNullOrWhiteSpace(legacyId))
			GetPersistedLegacyIds<TEntity>().Add(legacyId.Trim());
	}

	/// <summary>
	/// The same checks by source id, whose legacy id is its invariant text.
	/// </summary>
	public bool IsPersisted<TEntity>(int? sourceId) => sourceId.HasValue && IsPersisted<TEntity>(ToLegacyId(sourceId.Value));

	public void MarkPersisted<TEntity>(int? sourceId)
	{
		// ToLegacyId makes this agree with the string overload, so marking 42 and checking "42"
		// match.
		if (sourceId.HasValue) MarkPersisted<TEntity>(ToLegacyId(sourceId.Value));
	}

	/// <summary>
	/// The highest source id mapped so far for the entity type, or 0 when none is.
	/// </summary>
	public int GetMaxId<TEntity>() => GetMap<TEntity>().Keys.DefaultIfEmpty().Max();

	public void LoadStockTransactions(IEnumerable<StokIslem> transactions)
	{
		ArgumentNullException.ThrowIfNull(transactions);
		// ToDictionary throws on a duplicate transaction id. Prices are cleared because they were
		// derived from the previous set, so this must run before
		// LoadStockTransactionDetailBuyPrices.
		_stockTransactions = transactions.ToDictionary(x => x.id);
		_purchasePricesByProduct.Clear();
	}

	public void LoadStockTransactionDetailBuyPrices(IEnumerable<StokIslemDetay> details)
	{
		ArgumentNullException.ThrowIfNull(details);
		// Only details with a product, a receipt and a unit price count, and only when their
		// loaded transaction has type "Alış Faturası" and a date.
		_purchasePricesByProduct = details
			.Where(x => x.urunid.HasValue && x.fisid.HasValue && x.birimfiyat.HasValue
				&& _stockTransactions.TryGetValue(x.fisid.Value, out var transaction) && transaction.fistipi == "Alış Faturası" && transaction.tarih.HasValue)
			.GroupBy(x => x.urunid!.Value)
			.ToDictionary(group => group.Key, group => group.Select(x =>
			{
				var transaction = _stockTransactions[x.fisid!.Value];
				return (transaction.tarih!.Value, x.fisid!.Value, x.id, x.birimfiyat!.Value);
			}).OrderBy(x => x.Item1).ThenBy(x => x.Item2).ThenBy(x => x.Item3).ToArray());
	}

	public decimal? GetStockTransactionDetailBuyPrice(StokIslemDetay detail)
	{
		ArgumentNullException.ThrowIfNull(detail);
		// Returns null unless the detail's transaction is loaded, has type "Satış Faturası" or
		// "Stok Çıkış", has a date, and its product has purchases.
		if (!detail.fisid.HasValue || !detail.urunid.HasValue || !_stockTransactions.TryGetValue(detail.fisid.Value, out var transaction) || transaction.fistipi is not ("Satış Faturası" or "Stok Çıkış") || !transaction.tarih.HasValue || !_purchasePricesByProduct.TryGetValue(detail.urunid.Value, out var purchases))
			return null;

		// This is a lower-bound search: low ends at the first purchase not earlier than the
		// transaction date, so low - 1 is the last purchase strictly before it. With purchase
		// dates 1, 5, 9 and a sale on 5, low ends at 1 and the price from date 1 is used. A sale
		// on date 0 gives null, and same-day purchases never count.
		var low = 0;
		var high = purchases.Length;
		while (low < high)
		{
			var middle = low + (high - low) / 2;
			if (purchases[middle].OperationDate < transaction.tarih.Value)
				low = middle + 1;
			else
				high = middle;
		}

		return low > 0 ? purchases[low - 1].UnitPrice : null;
	}

	public void LoadCustomerGroups(IEnumerable<CustomerGroupEntity> groups)
	{
		// Only active groups are considered. The preferred names are tried in order,
		// case-insensitively after trimming, and the first one found wins.
		DefaultCustomerGroupId = FindDefault(
			groups.Where(x => x.IsActive).Select(x => (x.Id, x.GroupName)),
			"customer group",
			"GENEL", "GENERAL", "VARSAYILAN", "DEFAULT");
	}

	public void LoadProductBrands(IEnumerable<ProductBrandEntity> brands)
	{
		DefaultProductBrandId = FindDefault(
			brands.Where(x => x.IsActive).Select(x => (x.Id, x.BrandName)),
			"product brand",
			"GENEL", "GENERAL", "MARKASIZ", "TANIMSIZ", "VARSAYILAN", "DEFAULT");
	}

	public void LoadProductGroups(IEnumerable<ProductGroupEntity> groups)
	{
		// Names are trimmed and compared case-insensitively, so for duplicate names the last group
		// wins.
		_productGroupsByName.Clear();
		foreach (var group in groups.Where(x => !string.IsNullOrWhiteSpace(x.GroupName)))
			_productGroupsByName[group.GroupName.Trim()] = group.Id;
	}

	public Guid GetProductGroupId(string? sourceName)
	{
		// Null maps to "TANIMSIZ" and empty maps to "İSİMSİZ". Whitespace-only text trims to "",
		// which is never a key because blank names are skipped on load, so it throws.
		var key = sourceName is null ? "TANIMSIZ" : sourceName.Length == 0 ? "İSİMSİZ" : sourceName.Trim();
		return _productGroupsByName.TryGetValue(key, out var id)
			? id
			: throw new InvalidOperationException($"Product.ProductGroupId cannot resolve target product group '{key}'. Import or load product groups first.");
	}

	public void LoadCaseTransactionGroups(IEnumerable<CaseTransactionGroupEntity> groups)
	{
		_caseTransactionGroupsByName.Clear();
		foreach (var group in groups.Where(x => !string.IsNullOrWhiteSpace(x.GroupName)))
			_caseTransactionGroupsByName[group.GroupName.Trim()] = group.Id;
	}

	public Guid GetCaseTransactionGroupId(int? sourceId)
	{
		// A non-zero id must be mapped or GetRequiredId throws. Null or 0 falls back to the group
		// named "GENEL".
		if (sourceId is not null and not 0)
			return GetRequiredId<CaseTransactionGroupEntity>(sourceId, "CaseTransaction", "CaseTransactionGroupId");

		return _caseTransactionGroupsByName.TryGetValue("GENEL", out var id)
			? id
			: throw new InvalidOperationException("CaseTransaction.CaseTransactionGroupId requires the target 'GENEL' group. Import or load case transaction groups first.");
	}

	public static string ToLegacyId(int sourceId)
	{
		return sourceId.ToString(CultureInfo.InvariantCulture);
	}

	private Dictionary<int, Guid> GetMap<TEntity>()
	{
		var type = typeof(TEntity);
		if (!_maps.TryGetValue(type, out var map))
		{
			map = new Dictionary<int, Guid>();
			_maps.Add(type, map);
		}

		return map;
	}

	private HashSet<string> GetPersistedLegacyIds<TEntity>()
	{
		var type = typeof(TEntity);
		if (!_persistedLegacyIds.TryGetValue(type, out var ids))
		{
			ids = new HashSet<string>(StringComparer.Ordinal);
			_persistedLegacyIds.Add(type, ids);
		}

		return ids;
	}

	private static Guid FindDefault(IEnumerable<(Guid Id, string Name)> values, string lookupType, params string[] preferredNames)
	{
		var candidates = values.Where(x => !string.IsNullOrWhiteSpace(x.Name)).ToList();
		foreach (var preferredName in preferredNames)
		{
			var match = candidates.FirstOrDefault(x => string.Equals(x.Name.Trim(), preferredName, StringComparison.OrdinalIgnoreCase));
			// FirstOrDefault on a tuple gives Guid.Empty when nothing matches, so a candidate
			// whose own Id is Guid.Empty is also passed over.
			if (match.Id != Guid.Empty) return match.Id;
		}

		throw new InvalidOperationException($"No active natural/default/general target {lookupType} was found.");
	}
}
