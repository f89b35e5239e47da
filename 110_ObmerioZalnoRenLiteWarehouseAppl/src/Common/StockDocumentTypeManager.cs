/*
 * Builds the localized code/label lists of stock document types: StockCount, MiscellaneousReceipt,
 * MiscellaneousIssue and WarehouseTransfer, plus a filter list that starts with an empty-code
 * "All" entry. The lists are filled lazily the first time either property is read while its field
 * is null. They are rebuilt in place whenever the culture manager raises Changed. Each rebuild
 * stores both lists in VariablesCache, so other code can read them by key.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common
{
	public class StockDocumentTypeManager : IManagerLoader
	{
		public const string StockCount = "StockCount";

		public const string MiscellaneousReceipt = "MiscellaneousReceipt";

		public const string MiscellaneousIssue = "MiscellaneousIssue";

		public const string WarehouseTransfer = "WarehouseTransfer";

		/// <summary>
		/// Both services are resolved from HostManager on every access rather than kept in fields.
		/// </summary>
		ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
		ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

		private List<CodeDisplayName<string>> documentTypes;
		private List<CodeDisplayName<string>> documentTypeFilters;

		public List<CodeDisplayName<string>> DocumentTypes
		{
			get
			{
				if (documentTypes == null)
				{
					Load();
				}
				return documentTypes;
			}

			set => documentTypes = value;
		}

		public List<CodeDisplayName<string>> DocumentTypeFilters
		{
			get
			{
				if (documentTypeFilters == null)
				{
					Load();
				}
				return documentTypeFilters;
			}

			set => documentTypeFilters = value;
		}
		public StockDocumentTypeManager()
		{
			CultureManager.Changed += Culture_Changed;
		}

		private void Culture_Changed(object sender, EventArgs e)
		{
			Load();
		}

		public void Load()
		{
			if (documentTypes == null)
			{
				documentTypes = new List<CodeDisplayName<string>>();
			}
			// Without this clear, a second Load after a culture change would leave eight types
			// instead of four.
			documentTypes.Clear();

			documentTypes.Add(new CodeDisplayName<string>(StockCount, L["StockDocumentType_StockCount"], true));
			documentTypes.Add(new CodeDisplayName<string>(MiscellaneousReceipt, L["StockDocumentType_MiscellaneousReceipt"], true));
			documentTypes.Add(new CodeDisplayName<string>(MiscellaneousIssue, L["StockDocumentType_MiscellaneousIssue"], true));
			documentTypes.Add(new CodeDisplayName<string>(WarehouseTransfer, L["StockDocumentType_WarehouseTransfer"], true));

			if (documentTypeFilters == null)
			{
				documentTypeFilters = new List<CodeDisplayName<string>>();
			}

			documentTypeFilters.Clear();

			// The result is five entries: "All" first, then the four types in the order added
			// above.
			documentTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
			documentTypeFilters.AddRange(documentTypes);

			// The cache keys are fixed strings, so anything reading the lists from VariablesCache
			// must use exactly these names.
			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("StockDocumentTypes", documentTypes);
			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("StockDocumentTypeFilters", documentTypeFilters);
		}
	}
}
