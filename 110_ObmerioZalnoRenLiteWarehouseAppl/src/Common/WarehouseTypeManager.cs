/*
 * Builds localized code/label lists of warehouse types ("Central", "Branch", "Virtual") and a
 * filter list with an empty-code "All" entry at the front. The lists are loaded lazily on first
 * read and rebuilt in place when the culture manager raises Changed. Every load also writes both
 * lists into VariablesCache under fixed keys.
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
	public class WarehouseTypeManager : IManagerLoader
	{
		ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
		ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

		private List<CodeDisplayName<string>> warehouseTypes;
		private List<CodeDisplayName<string>> warehouseTypeFilters;

		public List<CodeDisplayName<string>> WarehouseTypes
		{
			get
			{
				if (warehouseTypes == null)
				{
					Load();
				}
				return warehouseTypes;
			}

			set => warehouseTypes = value;
		}

		public List<CodeDisplayName<string>> WarehouseTypeFilters
		{
			get
			{
				// If the setter assigned null to just this list, this read still runs the full
				// Load, which also clears and refills the types list.
				if (warehouseTypeFilters == null)
				{
					Load();
				}
				return warehouseTypeFilters;
			}

			set => warehouseTypeFilters = value;
		}
		public WarehouseTypeManager()
		{
			CultureManager.Changed += Culture_Changed;
		}

		private void Culture_Changed(object sender, EventArgs e)
		{
			Load();
		}

		public void Load()
		{
			if (warehouseTypes == null)
			{
				warehouseTypes = new List<CodeDisplayName<string>>();
			}
			// Clearing the existing list lets holders of the same reference see the freshly
			// translated labels after a culture change.
			warehouseTypes.Clear();

			warehouseTypes.Add(new CodeDisplayName<string>("Central", L["WarehouseType_Central"], true));
			warehouseTypes.Add(new CodeDisplayName<string>("Branch", L["WarehouseType_Branch"], true));
			warehouseTypes.Add(new CodeDisplayName<string>("Virtual", L["WarehouseType_Virtual"], true));

			if (warehouseTypeFilters == null)
			{
				warehouseTypeFilters = new List<CodeDisplayName<string>>();
			}

			warehouseTypeFilters.Clear();
			
			warehouseTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
			// The result is four entries: "All" followed by the three types.
			warehouseTypeFilters.AddRange(warehouseTypes);

			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("WarehouseTypes", warehouseTypes);
			VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("WarehouseTypeFilters", warehouseTypeFilters);
		}
	}
}
