/*
 * Drives the search pane of the classic help window: it keeps the query options, a search history
 * and the shown result rows, and passes work outward through two events. ListTopicsCommand checks
 * the query and either filters the current rows in place or raises SearchRequested for a fresh
 * search, while SetResults loads a new set of hits. Every change to the result list goes through
 * RefreshVisibleHits, which sorts, refills VisibleHits, updates the count text and selects the
 * first row. Option and history changes are written to the HtmlHelpSettings section as they
 * happen, and InitializeAsync reads them back through LoadUserSettings.
 */
using DevExpress.Mvvm;
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.HtmlHelp.Wpf.ViewModels
{
	public sealed class HtmlHelpClassicSearchHitSelectedEventArgs : EventArgs {
		public HtmlHelpClassicSearchHitSelectedEventArgs(HtmlHelpSearchHit hit) {
			Hit = hit;
		}

		public HtmlHelpSearchHit Hit { get; }
	}

	/// <summary>
	/// Carries the query as TryExecuteSearch captured it: trimmed words plus the match, title and
	/// method options in force at that moment.
	/// </summary>
	public sealed class HtmlHelpClassicSearchRequestedEventArgs : EventArgs {
		public HtmlHelpClassicSearchRequestedEventArgs(
			string words,
			bool partialMatches,
			bool titleOnly,
			HtmlHelpClassicSearchMethod method) {
			Words = words;
			PartialMatches = partialMatches;
			TitleOnly = titleOnly;
			Method = method;
		}

		public string Words { get; }
		public bool PartialMatches { get; }
		public bool TitleOnly { get; }
		public HtmlHelpClassicSearchMethod Method { get; }
	}

	/// <summary>
	/// One grid row over a hit; Title and Location read through to the hit, and Rank is the 1-based
	/// position SetResults gave it.
	/// </summary>
	public sealed class HtmlHelpClassicSearchResultRowViewModel {
		public HtmlHelpClassicSearchResultRowViewModel(HtmlHelpSearchHit hit, int rank) {
			Hit = hit;
			Rank = rank;
		}

		public HtmlHelpSearchHit Hit { get; }
		public string Title => Hit.Title;
		public string Location => Hit.Location;
		public int Rank { get; }
	}

	public sealed class HtmlHelpClassicSearchViewModel : LocalizableBase {
		private const int MaxSearchHistory = 20;

		private readonly ObservableCollection<HtmlHelpClassicSearchResultRowViewModel> _visibleHits = new();
		private readonly ObservableCollection<string> _searchHistory = new();

		/// <summary>
		/// _baseRows is the full set from the last SetResults, and _allRows is the current working
		/// set, which is either a copy of it or a narrowed subset after searching previous results.
		/// </summary>
		private List<HtmlHelpClassicSearchResultRowViewModel> _allRows = new();
		private List<HtmlHelpClassicSearchResultRowViewModel> _baseRows = new();

		/// <summary>
		/// Checked only by SaveUserSettings; the property setters called during loading still write
		/// their values individually.
		/// </summary>
		private bool _applyingUserSettings;
		private bool _searchPreviousResults;
		private bool _titlesOnly;
		private bool _ascendingSort = true;
		private string _sortMember = "Rank";
		private HtmlHelpClassicSearchMethod _selectedMethod = HtmlHelpClassicSearchMethod.And;
		private HtmlHelpClassicSearchResultRowViewModel _selectedHitRow;
		private string _foundText;
		private string _methodToolTip;
		private string _searchText = string.Empty;
		private bool _partialMatch = true;

		public HtmlHelpClassicSearchViewModel() {
			DisplayCommand = new DevExpress.Mvvm.AsyncCommand(OnDisplayCommand);
			ListTopicsCommand = new DevExpress.Mvvm.AsyncCommand(OnSearchRequested);
			MethodMenuCommand = new DevExpress.Mvvm.AsyncCommand<string>(OnMethodMenuCommand);
			ToggleSortCommand = new DevExpress.Mvvm.AsyncCommand<string>(OnToggleSortCommand);
		}

		public override async Task InitializeAsync() {
			await base.InitializeAsync();

			// Backing fields are set directly here, so no change notification is raised for these
			// two values; LoadUserSettings may then replace the tooltip if a stored method parses.
			_foundText = GetText("HtmlHelp_Search_FoundZero");
			_methodToolTip = BuildMethodToolTip(_selectedMethod);
			LoadUserSettings();
		}

		public IAsyncCommand DisplayCommand { get; }
		public IAsyncCommand ListTopicsCommand { get; }
		public IAsyncCommand MethodMenuCommand { get; }
		public IAsyncCommand ToggleSortCommand { get; }

		public event EventHandler<HtmlHelpClassicSearchHitSelectedEventArgs> HitSelected;
		public event EventHandler<HtmlHelpClassicSearchRequestedEventArgs> SearchRequested;

		private async Task OnDisplayCommand() {
			if(!TryGetSelectedHit(out var hit)) {
				return;
			}

			HitSelected?.Invoke(this, new HtmlHelpClassicSearchHitSelectedEventArgs(hit));
		}

		private async Task OnSearchRequested() {
			if(!TryExecuteSearch(out var words, out var partialMatches, out var titleOnly, out var method)) {
				return;
			}

			SearchRequested?.Invoke(this, new HtmlHelpClassicSearchRequestedEventArgs(words, partialMatches, titleOnly, method));
		}

		public ObservableCollection<HtmlHelpClassicSearchResultRowViewModel> VisibleHits => _visibleHits;
		public ObservableCollection<string> SearchHistory => _searchHistory;

		public string SearchText {
			get => _searchText;
			set => SetProperty(ref _searchText, value ?? string.Empty);
		}

		public bool SearchPreviousResults {
			get => _searchPreviousResults;
			set {
				// Only a real change is persisted, so binding the same value again writes nothing.
				if(!SetProperty(ref _searchPreviousResults, value)) {
					return;
				}

				userSettingsManager.SetObjectValue(
					"HtmlHelpSettings",
					nameof(HtmlHelpSearchUserSettings.SearchPreviousResults),
					value);
			}
		}

		public bool PartialMatch {
			get => _partialMatch;
			set {
				if(!SetProperty(ref _partialMatch, value)) {
					return;
				}

				userSettingsManager.SetObjectValue(
					"HtmlHelpSettings",
					nameof(HtmlHelpSearchUserSettings.MatchSimilarWords),
					value);
			}
		}

		public bool TitlesOnly {
			get => _titlesOnly;
			set {
				if(!SetProperty(ref _titlesOnly, value)) {
					return;
				}

				userSettingsManager.SetObjectValue(
					"HtmlHelpSettings",
					nameof(HtmlHelpSearchUserSettings.SearchTitlesOnly),
					value);
			}
		}

		public string FoundText {
			get => _foundText;
			private set => SetProperty(ref _foundText, value);
		}

		public string MethodToolTip {
			get => _methodToolTip;
			private set => SetProperty(ref _methodToolTip, value);
		}

		public bool IsAndMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.And;
		public bool IsOrMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Or;
		public bool IsNearMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Near;
		public bool IsNotMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Not;
		public bool CanDisplay => SelectedHitRow != null;

		public HtmlHelpClassicSearchResultRowViewModel SelectedHitRow {
			get => _selectedHitRow;
			set {
				if(!SetProperty(ref _selectedHitRow, value)) {
					return;
				}

				// CanDisplay is computed from the selected row, so its change has to be raised by
				// hand.
				OnPropertyChanged(nameof(CanDisplay));
			}
		}

		/// <summary>
		/// A null sequence is treated as empty. Ranks come from input order, e.g. three hits become
		/// ranks 1, 2 and 3. Sorting resets to Rank ascending so the new list opens in that order.
		/// </summary>
		internal void SetResults(IEnumerable<HtmlHelpSearchHit> hits) {
			var loadedRows = (hits ?? Enumerable.Empty<HtmlHelpSearchHit>()).ToList();
			_baseRows = loadedRows
				.Select((hit, index) => new HtmlHelpClassicSearchResultRowViewModel(hit, index + 1))
				.ToList();
			_allRows = _baseRows.ToList();
			_sortMember = nameof(HtmlHelpClassicSearchResultRowViewModel.Rank);
			_ascendingSort = true;
			RefreshVisibleHits();
		}

		/// <summary>
		/// Empties all three row lists and sets the zero-count text directly instead of going
		/// through RefreshVisibleHits.
		/// </summary>
		internal void ClearContents() {
			_baseRows.Clear();
			_allRows.Clear();
			_visibleHits.Clear();
			SelectedHitRow = null;
			FoundText = GetText("HtmlHelp_Search_FoundZero");
		}

		private async Task OnMethodMenuCommand(string value) {
			// Parsing ignores case, so "near" selects Near; unknown text or the already selected
			// method changes nothing and writes no setting.
			if(!Enum.TryParse<HtmlHelpClassicSearchMethod>(value, true, out var parsed)) {
				return;
			}

			if(_selectedMethod == parsed) {
				return;
			}

			_selectedMethod = parsed;
			MethodToolTip = BuildMethodToolTip(_selectedMethod);
			// The four Is*MethodSelected flags are computed from _selectedMethod, so each one is
			// raised so that menu check marks follow the change.
			OnPropertyChanged(nameof(IsAndMethodSelected));
			OnPropertyChanged(nameof(IsOrMethodSelected));
			OnPropertyChanged(nameof(IsNearMethodSelected));
			OnPropertyChanged(nameof(IsNotMethodSelected));
			userSettingsManager.SetObjectValue(
				"HtmlHelpSettings",
				nameof(HtmlHelpSearchUserSettings.Method),
				_selectedMethod.ToString());
		}

		private async Task OnToggleSortCommand(string sortMember) {
			// Picking the same column flips direction, and picking another column starts
			// ascending; e.g. Title, then Title gives descending, then Location gives Location
			// ascending.
			if(_sortMember.Equals(sortMember, StringComparison.Ordinal)) {
				_ascendingSort = !_ascendingSort;
			} else {
				_sortMember = sortMember;
				_ascendingSort = true;
			}

			RefreshVisibleHits();
		}

		/// <summary>
		/// Returns true only when the caller should run a fresh search with the out values. Blank
		/// text returns false with nothing recorded. Searching previous results also returns false,
		/// because the filtering is finished locally.
		/// </summary>
		internal bool TryExecuteSearch(
			out string words,
			out bool partialMatches,
			out bool titleOnly,
			out HtmlHelpClassicSearchMethod method) {

			words = (SearchText ?? string.Empty).Trim();
			partialMatches = PartialMatch;
			titleOnly = TitlesOnly;
			method = _selectedMethod;

			if(words.Length == 0) {
				return false;
			}

			AddSearchHistory(words);

			// With no current rows there is nothing to narrow, so this falls through to a fresh
			// search even when SearchPreviousResults is on.
			if(SearchPreviousResults && _allRows.Count > 0) {
				_allRows = FilterRows(_allRows, words, partialMatches, titleOnly);
				_sortMember = nameof(HtmlHelpClassicSearchResultRowViewModel.Rank);
				_ascendingSort = true;
				RefreshVisibleHits();
				return false;
			}

			// A fresh search starts again from the full set, undoing any earlier narrowing before
			// new results arrive.
			_allRows = _baseRows.ToList();
			return true;
		}

		internal bool TryGetSelectedHit(out HtmlHelpSearchHit hit) {
			hit = SelectedHitRow?.Hit;
			return hit != null;
		}

		internal void LoadUserSettings() {
			_applyingUserSettings = true;
			try {
				var settings = userSettingsManager.GetObject<HtmlHelpSearchUserSettings>(
					"HtmlHelpSettings",
					null);

				// With no stored settings, the defaults from the field initializers stay in place;
				// the finally block still clears the flag.
				if(settings == null) {
					return;
				}

				SearchPreviousResults = settings.SearchPreviousResults;
				PartialMatch = settings.MatchSimilarWords;
				TitlesOnly = settings.SearchTitlesOnly;

				var methodText = settings.Method;
				if(Enum.TryParse<HtmlHelpClassicSearchMethod>(methodText, true, out var parsedMethod)) {
					_selectedMethod = parsedMethod;
					MethodToolTip = BuildMethodToolTip(_selectedMethod);
					OnPropertyChanged(nameof(IsAndMethodSelected));
					OnPropertyChanged(nameof(IsOrMethodSelected));
					OnPropertyChanged(nameof(IsNearMethodSelected));
					OnPropertyChanged(nameof(IsNotMethodSelected));
				}

				// Blank entries and case-insensitive duplicates are skipped, and loading stops
				// once 20 entries are kept, so the stored order is preserved with the first
				// occurrence winning.
				_searchHistory.Clear();
				var history = settings.SearchHistory;
				if(history != null && history.Count > 0) {
					foreach(var historyItem in settings.SearchHistory) {
						if(string.IsNullOrWhiteSpace(historyItem)) {
							continue;
						}

						if(_searchHistory.Contains(historyItem, StringComparer.OrdinalIgnoreCase)) {
							continue;
						}

						_searchHistory.Add(historyItem);
						if(_searchHistory.Count >= MaxSearchHistory) {
							break;
						}
					}
				}
			} finally {
				_applyingUserSettings = false;
			}
		}

		internal void SaveUserSettings() {
			if(_applyingUserSettings) {
				return;
			}

			var settings = new HtmlHelpSearchUserSettings {
				Method = _selectedMethod.ToString(),
				SearchPreviousResults = SearchPreviousResults,
				MatchSimilarWords = PartialMatch,
				SearchTitlesOnly = TitlesOnly,
				SearchHistory = _searchHistory.Take(MaxSearchHistory).ToList()
			};

			userSettingsManager.SetValue("HtmlHelpSettings", settings);
		}

		/// <summary>
		/// A case-insensitive repeat leaves the history as it is without moving the old entry. A
		/// new entry goes first, and the oldest is dropped past 20; e.g. a 21st query removes the
		/// last item.
		/// </summary>
		private void AddSearchHistory(string words) {
			if(_searchHistory.Contains(words, StringComparer.OrdinalIgnoreCase)) {
				return;
			}

			_searchHistory.Insert(0, words);
			while(_searchHistory.Count > MaxSearchHistory) {
				_searchHistory.RemoveAt(_searchHistory.Count - 1);
			}

			userSettingsManager.SetObjectValue(
				"HtmlHelpSettings",
				nameof(HtmlHelpSearchUserSettings.SearchHistory),
				_searchHistory.Take(MaxSearchHistory).ToList());
		}

		private void RefreshVisibleHits() {
			// Title and Location sort ignoring case; any other member falls back to Rank. OrderBy
			// is stable, so rows with equal titles keep their rank order.
			IEnumerable<HtmlHelpClassicSearchResultRowViewModel> ordered = _sortMember switch {
				nameof(HtmlHelpClassicSearchResultRowViewModel.Title) =>
					_ascendingSort
						? _allRows.OrderBy(row => row.Title, StringComparer.OrdinalIgnoreCase)
						: _allRows.OrderByDescending(row => row.Title, StringComparer.OrdinalIgnoreCase),
				nameof(HtmlHelpClassicSearchResultRowViewModel.Location) =>
					_ascendingSort
						? _allRows.OrderBy(row => row.Location, StringComparer.OrdinalIgnoreCase)
						: _allRows.OrderByDescending(row => row.Location, StringComparer.OrdinalIgnoreCase),
				_ =>
					_ascendingSort
						? _allRows.OrderBy(row => row.Rank)
						: _allRows.OrderByDescending(row => row.Rank)
			};

			var visibleRows = ordered.ToList();
			_visibleHits.Clear();
			foreach(var row in visibleRows) {
				_visibleHits.Add(row);
			}

			FoundText = string.Format(GetText("HtmlHelp_Search_Found"), _visibleHits.Count);
			// Each refresh moves the selection to the first row, or to null when the list is
			// empty, which also updates CanDisplay.
			SelectedHitRow = _visibleHits.Count > 0 ? _visibleHits[0] : null;
		}

		/// <summary>
		/// Splits the query on spaces only. The selected search method is not consulted here: a row
		/// is kept only when every token matches.
		/// </summary>
		private static List<HtmlHelpClassicSearchResultRowViewModel> FilterRows(
			IEnumerable<HtmlHelpClassicSearchResultRowViewModel> sourceRows,
			string words,
			bool partialMatches,
			bool titleOnly) {

			var tokens = words
				.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
				.Where(token => token.Length > 0)
				.ToArray();

			if(tokens.Length == 0) {
				return sourceRows.ToList();
			}

			return sourceRows
				.Where(row => MatchesRow(row, tokens, partialMatches, titleOnly))
				.ToList();
		}

		private static bool MatchesRow(
			HtmlHelpClassicSearchResultRowViewModel row,
			IReadOnlyList<string> tokens,
			bool partialMatches,
			bool titleOnly) {

			// Without the title-only option the title and location are joined with a space, so a
			// token can match either part.
			var source = titleOnly ? row.Title : $"{row.Title} {row.Location}";

			foreach(var token in tokens) {
				// Partial matching is a case-insensitive substring test, so "print" matches
				// "Printing". Whole-word matching splits on the listed separators, so "print"
				// matches "print-setup" but not "Printing".
				if(partialMatches) {
					if(source.IndexOf(token, StringComparison.OrdinalIgnoreCase) < 0) {
						return false;
					}
				} else {
					var words = source.Split(
						new[] {' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}'},
						StringSplitOptions.RemoveEmptyEntries);
					if(!words.Any(word => string.Equals(word, token, StringComparison.OrdinalIgnoreCase))) {
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// The localized template takes the method's display name as its single argument.
		/// </summary>
		private string BuildMethodToolTip(HtmlHelpClassicSearchMethod method) =>
			string.Format(GetText("HtmlHelp_Search_MethodTooltipSelected"), GetMethodText(method));

		private string GetMethodText(HtmlHelpClassicSearchMethod method) =>
			method switch {
				HtmlHelpClassicSearchMethod.And => GetText("HtmlHelp_Search_Method_And"),
				HtmlHelpClassicSearchMethod.Or => GetText("HtmlHelp_Search_Method_Or"),
				HtmlHelpClassicSearchMethod.Near => GetText("HtmlHelp_Search_Method_Near"),
				HtmlHelpClassicSearchMethod.Not => GetText("HtmlHelp_Search_Method_Not"),
				_ => method.ToString().ToUpperInvariant()
			};

		private string GetText(string key) => L[key];

		public override void Dispose() {
			base.Dispose();
		}
	}
}
