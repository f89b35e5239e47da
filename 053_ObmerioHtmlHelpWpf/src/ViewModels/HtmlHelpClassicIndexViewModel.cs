/*
 * Drives the keyword index pane of the classic help viewer. IndexItem values loaded through
 * SetIndexItems are wrapped in entry view models. Each change to LookForText filters the visible
 * list by keyword prefix, recomputes every entry's three-part highlight and selects the first
 * visible entry. DisplayTopicCommand then turns the selection into a topic: several topics go
 * through the TopicsFound event so a listener can choose, a see-also item jumps to its target
 * keyword, and a single topic is reported through IndexSelected.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Obmerio.HtmlHelp.Wpf.ViewModels
{
    /// <summary>
    /// Wraps one IndexItem for display and splits its text into prefix, match and suffix, so a view
    /// can render the matched part differently.
    /// </summary>
    public sealed class HtmlHelpClassicIndexEntryViewModel : Obmerio.Core.ViewModels.BindableBase
    {
        private string _highlightPrefix;
        private string _highlightMatch;
        private string _highlightSuffix;

        public HtmlHelpClassicIndexEntryViewModel(IndexItem item)
        {
            // Before any search the whole text sits in the prefix and the other two parts are
            // empty.
            _highlightPrefix = item.IndentKeyWord;
            _highlightMatch = string.Empty;
            _highlightSuffix = string.Empty;
            Item = item;
        }

        public IndexItem Item { get; }
        public string DisplayText => Item.IndentKeyWord;
        public string HighlightPrefix
        {
            get => _highlightPrefix;
            private set => SetProperty(ref _highlightPrefix, value);
        }
        public string HighlightMatch
        {
            get => _highlightMatch;
            private set => SetProperty(ref _highlightMatch, value);
        }
        public string HighlightSuffix
        {
            get => _highlightSuffix;
            private set => SetProperty(ref _highlightSuffix, value);
        }
        /// <summary>
        /// Matches anywhere in the text, ignoring case, and the first occurrence wins, while the
        /// list filter only keeps entries whose trimmed text starts with the search. Example: text
        /// "  printing" and search " print " trims to "print", found at index 2, giving prefix "
        /// ", match "print", suffix "ing".
        /// </summary>
        public void ApplyHighlight(string searchText)
        {
            string text = DisplayText ?? string.Empty;
            string value = searchText?.Trim() ?? string.Empty;

            // An empty or unmatched search resets to the unhighlighted state, so highlighting from
            // a previous search never remains.
            if (string.IsNullOrWhiteSpace(value))
            {
                HighlightPrefix = text;
                HighlightMatch = string.Empty;
                HighlightSuffix = string.Empty;
                return;
            }

            int index = text.IndexOf(value, StringComparison.OrdinalIgnoreCase);
            if (index < 0)
            {
                HighlightPrefix = text;
                HighlightMatch = string.Empty;
                HighlightSuffix = string.Empty;
                return;
            }

            HighlightPrefix = text[..index];
            // The match is cut from the entry's own text, so it keeps the text's casing rather
            // than the search's.
            HighlightMatch = text.Substring(index, value.Length);
            HighlightSuffix = text[(index + value.Length)..];
        }
    }

    public sealed class HtmlHelpClassicIndexSelectionEventArgs(IndexItem item, IndexTopic topic) : EventArgs
    {
        public IndexItem Item { get; } = item;
        public IndexTopic Topic { get; } = topic;
    }

    public sealed class HtmlHelpClassicIndexTopicsFoundEventArgs(IndexItem item, IReadOnlyList<IndexTopic> topics) : EventArgs
    {
        public IndexItem Item { get; } = item;
        public IReadOnlyList<IndexTopic> Topics { get; } = topics;
        /// <summary>
        /// Writable so a TopicsFound handler can hand its choice back to the code that raised the
        /// event.
        /// </summary>
        public IndexTopic SelectedTopic { get; set; }
    }

    public sealed class HtmlHelpClassicIndexViewModel : LocalizableBase
    {
        /// <summary>
        /// _visibleEntries is the filtered subset of _allEntries bound to the view; it is cleared
        /// and refilled in place on each filter change rather than replaced.
        /// </summary>
        private readonly ObservableCollection<HtmlHelpClassicIndexEntryViewModel> _visibleEntries = [];
        private List<HtmlHelpClassicIndexEntryViewModel> _allEntries = [];
        private string _lookForText = string.Empty;
        private HtmlHelpClassicIndexEntryViewModel? _selectedEntry;
        private IReadOnlyList<IndexItem> _indexItems = [];

        public HtmlHelpClassicIndexViewModel()
        {
            DisplayTopicCommand = new AsyncCommand<bool>(DisplayTopic);
        }
        #region Events
        public event EventHandler<HtmlHelpClassicIndexSelectionEventArgs>? IndexSelected;

        public event EventHandler<HtmlHelpClassicIndexTopicsFoundEventArgs>? TopicsFound;
        #endregion

        /// <summary>
        /// The command parameter decides whether running it with no selection shows an error box or
        /// returns silently.
        /// </summary>
        private async Task DisplayTopic(bool errorOnNothingSelected)
        {
            HtmlHelpClassicIndexEntryViewModel? selectedEntry = SelectedEntry;
            if (selectedEntry is null)
            {
                if (errorOnNothingSelected)
                    MessageBox.Show(L["HtmlHelp_Index_SelectKeywordFirst"], L["HtmlHelp_Index"],
                                        MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            IndexItem selectedItem = selectedEntry.Item;
            if (selectedItem.Topics.Count > 1)
            {
                // Only IndexTopic instances are passed on; if none remain and no handler picks
                // one, no IndexSelected is raised.
                List<IndexTopic> topics = [.. selectedItem.Topics.OfType<IndexTopic>()];
                IndexTopic? selectedTopic = ResolveTopicFromMultiple(selectedItem, topics);
                if (selectedTopic is not null)
                    OnIndexSelected(selectedItem, selectedTopic);
                return;
            }
            // A see-also item moves the search and selection to its first target keyword;
            // selectedItem was captured beforehand, so the single-topic check below still refers
            // to the item the user chose.
            if (selectedItem.IsSeeAlso && selectedItem.SeeAlso.Length > 0)
                SelectText(selectedItem.SeeAlso[0]);
            if (selectedItem.Topics.Count == 1 && selectedItem.Topics[0] is IndexTopic topic)
                OnIndexSelected(selectedItem, topic);
        }

        private IndexTopic? ResolveTopicFromMultiple(IndexItem item, IReadOnlyList<IndexTopic> topics)
        {
            HtmlHelpClassicIndexTopicsFoundEventArgs args = new(item, topics);
            TopicsFound?.Invoke(this, args);
            // Falls back to the first topic when no handler set a choice, for example when
            // TopicsFound has no subscriber.
            return args.SelectedTopic ?? (topics.Count > 0 ? topics[0] : null);
        }
        private void OnIndexSelected(IndexItem item, IndexTopic topic)
        {
            IndexSelected?.Invoke(this, new HtmlHelpClassicIndexSelectionEventArgs(item, topic));
        }
        public ObservableCollection<HtmlHelpClassicIndexEntryViewModel> VisibleEntries => _visibleEntries;

        public string LookForText
        {
            get => _lookForText;
            set
            {
                // Null becomes empty, and the list is rebuilt only when the text actually changed.
                if (!SetProperty(ref _lookForText, value ?? string.Empty)) return;
                RefreshVisibleEntries(_lookForText);
            }
        }
        public HtmlHelpClassicIndexEntryViewModel? SelectedEntry
        {
            get => _selectedEntry;
            set
            {
                if (!SetProperty(ref _selectedEntry, value)) return;
                // HasSelection is computed from SelectedEntry, so its change has to be raised
                // here.
                OnPropertyChanged(nameof(HasSelection));
            }
        }

        public IAsyncCommand DisplayTopicCommand { get; }

        public bool HasSelection => SelectedEntry != null;

        public IReadOnlyList<IndexItem> IndexItems
        {
            get => _indexItems;
            set
            {
                SetProperty(ref _indexItems, value);
            }
        }

        public void SetIndexItems(IEnumerable<IndexItem> indexItems)
        {
            // Entries feed an ObservableCollection bound to the UI, so a call from another thread
            // is marshalled onto the application's dispatcher; without an Application, the calling
            // thread's dispatcher is used and the update runs directly.
            Dispatcher dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            if (dispatcher.CheckAccess())
            {
                UpdateIndexItems(indexItems);
                return;
            }
            dispatcher.Invoke(() => UpdateIndexItems(indexItems));
        }
        public void UpdateIndexItems(IEnumerable<IndexItem> indexItems)
        {
            // The items are copied into a new list, so later changes to the source sequence don't
            // reach the index.
            IndexItems = [.. indexItems];
            _allEntries = [.. IndexItems.Select(item => new HtmlHelpClassicIndexEntryViewModel(item))];
            // Re-running the current filter keeps the search text the user already typed.
            RefreshVisibleEntries(LookForText);
        }

        public void SelectText(string indexText)
        {
            if (string.IsNullOrWhiteSpace(indexText)) return;
            LookForText = indexText.Trim();
            // Setting LookForText refreshes only when the text changed, so this call still selects
            // a match when the same keyword is requested again.
            SelectFirstMatchingEntry(LookForText);
        }

        public void SelectFirstMatchingEntry(string value)
        {
            if (_visibleEntries.Count == 0) return;
            string search = value?.Trim() ?? string.Empty;
            // An empty search selects the first visible entry; otherwise the first entry whose
            // trimmed text starts with the search, ignoring case. When nothing matches, the
            // current selection stays as it was.
            HtmlHelpClassicIndexEntryViewModel? match = string.IsNullOrWhiteSpace(search)
                ? _visibleEntries[0] : _visibleEntries.FirstOrDefault(entry => entry.DisplayText.TrimStart().StartsWith(search, StringComparison.OrdinalIgnoreCase));
            if (match is null) return;
            SelectedEntry = match;
        }
        private void RefreshVisibleEntries(string searchText)
        {
            string text = searchText?.Trim() ?? string.Empty;
            _visibleEntries.Clear();
            foreach (HtmlHelpClassicIndexEntryViewModel entry in _allEntries)
            {
                // ApplyHighlight trims on its own, so passing the untrimmed searchText gives the
                // same result as text.
                entry.ApplyHighlight(searchText);
                if (!IsEntryVisible(entry, text)) continue;
                _visibleEntries.Add(entry);
            }
            bool hasVisibleEntries = _visibleEntries.Count > 0;
            // An empty result clears the selection, which also turns HasSelection false.
            if (hasVisibleEntries)
                SelectFirstMatchingEntry(text);
            else SelectedEntry = null;
        }
        /// <summary>
        /// Leading whitespace of the keyword is ignored, so indented entries match by their words.
        /// Example: "  printing" is visible for "pri" but not for "int", even though the highlight
        /// alone would find "int".
        /// </summary>
        private static bool IsEntryVisible(HtmlHelpClassicIndexEntryViewModel entry, string search)
        {
            if (string.IsNullOrWhiteSpace(search)) return true;
            return entry.DisplayText.TrimStart().StartsWith(search, StringComparison.OrdinalIgnoreCase);
        }
    }
}
