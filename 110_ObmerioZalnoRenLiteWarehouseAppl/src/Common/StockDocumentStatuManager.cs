/*
 * Builds the localized code/label lists of stock document statuses: a plain list of Draft,
 * Approved and Cancelled, and a filter list that puts an empty-code "All" entry before them.
 * Reading either property while its field is null runs Load, which fills both lists together. Each
 * culture Changed event runs Load again, so the labels follow the current language. Load clears
 * and refills the existing list objects instead of replacing them, then publishes both lists to
 * VariablesCache under fixed keys.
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
	public class StockDocumentStatuManager : IManagerLoader
	{
		public const string Draft = "Draft";

		public const string Approved = "Approved";

		public const string Cancelled = "Cancelled";

		ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
		ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

		private List<CodeDisplayName<string>> documentStatu;
		private List<CodeDisplayName<string>> documentStatuFilters;

		public List<CodeDisplayName<string>> DocumentStatu
		{
			get
			{
				if (documentStatu == null)
				{
					Load();
				}
				return documentStatu;
			}

			set => documentStatu = value;
		}

		public List<CodeDisplayName<string>> DocumentStatuFilters
		{
			get
			{
				if (documentStatuFilters == null)
				{
					Load();
				}
				return documentStatuFilters;
			}

			set => documentStatuFilters = value;
		}
		public StockDocumentStatuManager()
		{
			// This needs HostManager to resolve ICultureManager as soon as the manager is
			// constructed, before any list has been read.
			CultureManager.Changed += Culture_Changed;
		}

		private void Culture_Changed(object sender, EventArgs e)
		{
			Load();
		}

		public void Load()
		{
			if (documentStatu == null)
			{
				documentStatu = new List<CodeDisplayName<string>>();
			}
			// Clearing keeps repeated loads from stacking entries, and it also empties any list
			// that was handed in through the setter.
			documentStatu.Clear();

			documentStatu.Add(new CodeDisplayName<string>(Draft, L["StockDocumentStatu_Draft"], true));
			documentStatu.Add(new CodeDisplayName<string>(Approved, L["StockDocumentStatu_Approved"], true));
			documentStatu.Add(new CodeDisplayName<string>(Cancelled, L["StockDocumentStatu_Cancelled"], true));

			if (documentStatuFilters == null)
			{
				documentStatuFilters = new List<CodeDisplayName<string>>();
			}

			documentStatuFilters.Clear();

			documentStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
			// The filter list holds the same item objects as the status list, so it ends up with
			// four entries: "All" followed by the three statuses.
			documentStatuFilters.AddRange(documentStatu);

			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("StockDocumentStatu", documentStatu);
			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("StockDocumentStatuFilters", documentStatuFilters);
		}
	}
}
