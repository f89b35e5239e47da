/*
 * Declares how saved layouts are loaded, found by window and element, created, saved and removed.
 */
using System;
using System.Collections.Generic;

namespace Obmerio.Core.Common
{
	public interface ILayoutManager
	{
		List<ILayoutItem> Layouts { get; set; }

		Task OnLoadLayouts();
		Task Init();
		/// <summary>
		/// Receives the candidate layout's id, user name, layout name and element name together.
		/// </summary>
		Task<bool> IsDublicateAsync(int id, string userName, string layoutName, string elementName);
		Task<List<ILayoutItem>> GetLayouts(string windowName, string elementName);
		ILayoutItem NewLayout();
		/// <summary>
		/// Takes the element and window XML in one call, with separate callbacks named for a saved
		/// layout and an updated one.
		/// </summary>
		Task AddOrInsertAsync(ViewModels.IPersistenceCrudViewModel persistenceCrudViewModel, ILayoutItem selectedGridLayout, string elementName, string windowName, string elementXml, string windowXml, Action<ILayoutItem> layoutSaved, Action<ILayoutItem> layoutUpdated);
		Task RemoveLayout(ViewModels.IPersistenceCrudViewModel persistenceCrudViewModel, int id, Action layoutRemoved);
	}
}
