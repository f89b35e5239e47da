/*
 * Builds localized code/label lists of warehouse statuses ("Active", "Passive") and a filter list
 * with an empty-code "All" entry first. Either property getter runs Load when its backing field is
 * null. A culture change reruns Load, which refills the same list instances and caches both lists
 * in VariablesCache.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common
{
	public class WarehouseStatuManager : IManagerLoader
	{
		ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
		ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

		private List<CodeDisplayName<string>> warehouseStatu;
		private List<CodeDisplayName<string>> warehouseStatuFilters;

		public List<CodeDisplayName<string>> WarehouseStatu
		{
			get
			{
				// Load rebuilds both lists, so reading one property can also reset the other
				// list's contents.
				if (warehouseStatu == null)
				{
					Load();
				}
				return warehouseStatu;
			}

			set => warehouseStatu = value;
		}

		public List<CodeDisplayName<string>> WarehouseStatuFilters
		{
			get
			{
				if (warehouseStatuFilters == null)
				{
					Load();
				}
				return warehouseStatuFilters;
			}

			set => warehouseStatuFilters = value;
		}
		public WarehouseStatuManager()
		{
			CultureManager.Changed += Culture_Changed;
		}

		private void Culture_Changed(object sender, EventArgs e)
		{
			Load();
		}

		public void Load()
		{
			if (warehouseStatu == null)
			{
				warehouseStatu = new List<CodeDisplayName<string>>();
			}
			warehouseStatu.Clear();

			// These codes are written as literals here rather than exposed as constants, so other
			// code comparing against them must repeat the exact strings.
			warehouseStatu.Add(new CodeDisplayName<string>("Active", L["WarehouseStatu_Active"], true));
			warehouseStatu.Add(new CodeDisplayName<string>("Passive", L["WarehouseStatu_Passive"], true));

			if (warehouseStatuFilters == null)
			{
				warehouseStatuFilters = new List<CodeDisplayName<string>>();
			}

			warehouseStatuFilters.Clear();

			warehouseStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
			// This gives three filter entries: "All", "Active", "Passive".
			warehouseStatuFilters.AddRange(warehouseStatu);

			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("WarehouseStatu", warehouseStatu);
			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("WarehouseStatuFilters", warehouseStatuFilters);
		}
	}
}
