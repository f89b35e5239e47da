/*
 * Exposes the table-of-contents items and the selected item for binding. Selecting a different
 * item raises ItemSelected with it, which can be null, while setting the same item again raises
 * nothing.
 */
using Obmerio.Core.ViewModels;
using System.Collections.Generic;
using System;

namespace Obmerio.HtmlHelp.Wpf.ViewModels
{
	public class HtmlHelpClassicTocTreeViewModel : LocalizableBase {

		public IReadOnlyList<TOCItem> TocItems { 
			get => _tocItems; 
			set => SetProperty(ref _tocItems, value);
		}

		public TOCItem SelectedTocItem {
			get => _selectedTocItem;
			set {
				if(!SetProperty(ref _selectedTocItem, value)) {
					return;
				}

				ItemSelected?.Invoke(this, value);
			}
		}

		public event EventHandler<TOCItem> ItemSelected;

		IReadOnlyList<TOCItem> _tocItems = Array.Empty<TOCItem>();
		TOCItem _selectedTocItem;
	}
}
