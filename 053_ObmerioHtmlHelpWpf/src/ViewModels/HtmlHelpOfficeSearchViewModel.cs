/*
 * Backs a help search pane. It collects query text and options, then either raises SearchRequested
 * for the host to run, or filters the previous results locally. Hits come back through SetResults.
 * That method keeps an unfiltered list (_baseRows) and a working list (_allRows) that local
 * filtering narrows. RefreshVisibleHits copies the sorted working list into VisibleHits and
 * selects the first row. The options, the chosen method and the query history are saved in user
 * settings under "HtmlHelpSettings". InitializeAsync sets the localized texts and then loads those
 * settings.
 */
using System.Collections.ObjectModel;
using System.Windows.Navigation;
using DevExpress.Mvvm;
using Obmerio.Core.ViewModels;

namespace Obmerio.HtmlHelp.Wpf.ViewModels;

public sealed class HtmlHelpOfficeSearchViewModel : LocalizableBase
{
    /// <summary>
    /// Caps the history in AddSearchHistory, LoadUserSettings and SaveUserSettings alike.
    /// </summary>
    private const int MaxSearchHistory = 20;

    private readonly ObservableCollection<HtmlHelpClassicSearchResultRowViewModel> _visibleHits = [];
    private readonly ObservableCollection<string> _searchHistory = [];

    /// <summary>
    /// _allRows is the working subset that "search previous results" narrows; _baseRows keeps every
    /// hit of the last SetResults, so a fresh search can restore the full set.
    /// </summary>
    private List<HtmlHelpClassicSearchResultRowViewModel> _allRows = [];
    private List<HtmlHelpClassicSearchResultRowViewModel> _baseRows = [];
    private bool _ascendingSort = true;
    /// <summary>
    /// True only while LoadUserSettings runs, so SaveUserSettings returns early and does not write
    /// a half-loaded state.
    /// </summary>
    private bool _applyingUserSettings;
    /// <summary>
    /// Any value other than "Title" or "Location" sorts by Rank.
    /// </summary>
    private string _sortMember = "Rank";
    private HtmlHelpClassicSearchResultRowViewModel? _selectedHitRow;
    private HtmlHelpClassicSearchMethod _selectedMethod = HtmlHelpClassicSearchMethod.And;
    private string _searchText = string.Empty;
    private bool _searchPreviousResults;
    private bool _partialMatch = true;
    private bool _titlesOnly;
    private string _foundText = string.Empty;
    private string _methodToolTip = string.Empty;

    public HtmlHelpOfficeSearchViewModel()
    {
        DisplayCommand = new AsyncCommand(OnDisplayCommand);
        ListTopicsCommand = new AsyncCommand(OnSearchRequested);
        MethodMenuCommand = new AsyncCommand<string>(OnMethodMenuCommand);
        ToggleSortCommand = new AsyncCommand<string>(OnToggleSortCommand);
        RequestNavigateCommand = new AsyncCommand<RequestNavigateEventArgs>(OnRequestNavigateCommand);
    }

    /// <summary>
    /// Wraps a clicked link target in a hit with empty title and location and rank 0, so the host
    /// handles it like a chosen result.
    /// </summary>
    async Task OnRequestNavigateCommand(RequestNavigateEventArgs args)
    {
        var hit = new HtmlHelpSearchHit("", args.Uri.ToString(), "", 0.0);
        HitSelected?.Invoke(this, new HtmlHelpClassicSearchHitSelectedEventArgs(hit));
    }
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        _foundText = GetText("HtmlHelp_Search_FoundZero");
        _methodToolTip = BuildMethodToolTip(_selectedMethod);
        LoadUserSettings();
    }

    async Task OnDisplayCommand()
    {
        // With no selected row, nothing is raised.
        if (!TryGetSelectedHit(out var hit)) return;
        HitSelected?.Invoke(this, new HtmlHelpClassicSearchHitSelectedEventArgs(hit));
    }

    async Task OnSearchRequested()
    {
        // The event fires only when TryExecuteSearch returns true; empty text and local filtering
        // both stop here.
        if (!TryExecuteSearch(out var words, out var partialMatches, out var titleOnly, out var method)) return;
        SearchRequested?.Invoke(this, new HtmlHelpClassicSearchRequestedEventArgs(words, partialMatches, titleOnly, method));
    }

    public IAsyncCommand DisplayCommand { get; }
    public IAsyncCommand ListTopicsCommand { get; }
    public IAsyncCommand MethodMenuCommand { get; }
    public IAsyncCommand ToggleSortCommand { get; }
    public IAsyncCommand RequestNavigateCommand { get; }
    public ObservableCollection<HtmlHelpClassicSearchResultRowViewModel> VisibleHits => _visibleHits;
    public ObservableCollection<string> SearchHistory => _searchHistory;
    public string SearchText
    {
        get => _searchText;
        // Null is stored as an empty string, so SearchText is never null.
        set => SetProperty(ref _searchText, value ?? string.Empty);
    }
    public bool SearchPreviousResults
    {
        get => _searchPreviousResults;
        set
        {
            // Persists only when SetProperty reports a change, so assigning the same value writes
            // nothing.
            if (!SetProperty(ref _searchPreviousResults, value)) return;
            userSettingsManager.SetObjectValue("HtmlHelpSettings", nameof(SearchPreviousResults), value);
        }
    }
    public bool PartialMatch
    {
        get => _partialMatch;
        set
        {
            if (!SetProperty(ref _partialMatch, value)) return;
            // Saved under "MatchSimilarWords", the key that LoadUserSettings reads back through
            // HtmlHelpSearchUserSettings.MatchSimilarWords.
            userSettingsManager.SetObjectValue("HtmlHelpSettings", "MatchSimilarWords", value);
        }
    }
    public bool TitlesOnly
    {
        get => _titlesOnly;
        set
        {
            if (!SetProperty(ref _titlesOnly, value)) return;
            userSettingsManager.SetObjectValue("HtmlHelpSettings", "SearchTitlesOnly", value);
        }
    }
    public string FoundText
    {
        get => _foundText;
        private set => SetProperty(ref _foundText, value);
    }
    public string MethodToolTip
    {
        get => _methodToolTip;
        private set => SetProperty(ref _methodToolTip, value);
    }
    public bool IsAndMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.And;
    public bool IsOrMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Or;
    public bool IsNearMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Near;
    public bool IsNotMethodSelected => _selectedMethod == HtmlHelpClassicSearchMethod.Not;

    public event EventHandler<HtmlHelpClassicSearchHitSelectedEventArgs>? HitSelected;
    public event EventHandler<HtmlHelpClassicSearchRequestedEventArgs>? SearchRequested;
    public bool CanDisplay => SelectedHitRow is not null;
    public HtmlHelpClassicSearchResultRowViewModel? SelectedHitRow
    {
        get => _selectedHitRow;
        set
        {
            if (!SetProperty(ref _selectedHitRow, value)) return;
            // CanDisplay is derived from this row, so bindings to it must be told as well.
            OnPropertyChanged(nameof(CanDisplay));
        }
    }

    /// <summary>
    /// Null hits count as an empty list. Each row's rank is its position plus one, so three hits
    /// get ranks 1, 2 and 3. The sort is reset to Rank ascending, which shows the rows in the order
    /// they were given.
    /// </summary>
    internal void SetResults(IEnumerable<HtmlHelpSearchHit>? hits)
    {
        var materializedHits = hits?.ToList() ?? [];
        _baseRows = [.. materializedHits.Select((hit, index) => new HtmlHelpClassicSearchResultRowViewModel(hit, index + 1))];
        _allRows = [.. _baseRows];
        _sortMember = "Rank";
        _ascendingSort = true;
        RefreshVisibleHits();
    }

    /// <summary>
    /// Empties all three lists and resets the count text, without running RefreshVisibleHits.
    /// </summary>
    internal void ClearContents()
    {
        _baseRows.Clear();
        _allRows.Clear();
        _visibleHits.Clear();
        SelectedHitRow = null;
        FoundText = GetText("HtmlHelp_Search_FoundZero");
    }

    private async Task OnMethodMenuCommand(string value)
    {
        // Parsing ignores case, so "near" selects Near; an unknown value or the method already
        // chosen is ignored.
        if (!Enum.TryParse<HtmlHelpClassicSearchMethod>(value, true, out var method)) return;
        if (_selectedMethod == method) return;
        _selectedMethod = method;
        MethodToolTip = BuildMethodToolTip(_selectedMethod);
        // One flag turns off and another turns on, so all four are raised.
        OnPropertyChanged(nameof(IsAndMethodSelected));
        OnPropertyChanged(nameof(IsOrMethodSelected));
        OnPropertyChanged(nameof(IsNearMethodSelected));
        OnPropertyChanged(nameof(IsNotMethodSelected));
        userSettingsManager.SetObjectValue("HtmlHelpSettings", "Method", _selectedMethod.ToString());
    }

    private async Task OnToggleSortCommand(string? sortMember)
    {
        // Clicking the same column flips the direction, and a new column starts ascending: Title,
        // then Title again, gives ascending and then descending.
        if (_sortMember.Equals(sortMember, StringComparison.Ordinal))
            _ascendingSort = !_ascendingSort;
        else
        {
            _sortMember = sortMember;
            _ascendingSort = true;
        }

        RefreshVisibleHits();
    }

    internal bool TryExecuteSearch(out string words, out bool partialMatches, out bool titleOnly, out HtmlHelpClassicSearchMethod method)
    {
        // The out values are filled before any early return, so callers always get the current
        // options.
        words = SearchText?.Trim() ?? string.Empty;
        partialMatches = PartialMatch;
        titleOnly = TitlesOnly;
        method = _selectedMethod;
        // Blank text returns before anything is added to the history.
        if (words.Length == 0) return false;

        AddSearchHistory(words);

        // Narrows the rows already shown instead of asking the host. For example, the partial word
        // "open" keeps "Open file" and drops "Save file". Each kept row keeps its original rank,
        // and false is returned so that no host search follows.
        if (SearchPreviousResults && _allRows.Count > 0)
        {
            _allRows = FilterRows(_allRows, words, partialMatches, titleOnly);
            _sortMember = "Rank";
            _ascendingSort = true;
            RefreshVisibleHits();
            return false;
        }

        // Restores the full set, so a later narrowing starts from every hit, not from an earlier
        // filtered subset.
        _allRows = [.. _baseRows];
        return true;
    }

    internal bool TryGetSelectedHit(out HtmlHelpSearchHit? hit)
    {
        hit = SelectedHitRow?.Hit;
        return hit is not null;
    }

    internal void LoadUserSettings()
    {
        // The try/finally clears the flag even when the settings read throws.
        _applyingUserSettings = true;
        try
        {
            var settings = userSettingsManager.GetObject<HtmlHelpSearchUserSettings>("HtmlHelpSettings", null);
            // With no saved object, all current values are kept.
            if (settings is null) return;

            // These setters persist values only when they change what the fields already hold.
            SearchPreviousResults = settings.SearchPreviousResults;
            PartialMatch = settings.MatchSimilarWords;
            TitlesOnly = settings.SearchTitlesOnly;

            var method = settings.Method;
            if (Enum.TryParse<HtmlHelpClassicSearchMethod>(method, true, out var parsedMethod))
            {
                _selectedMethod = parsedMethod;
                MethodToolTip = BuildMethodToolTip(_selectedMethod);
                OnPropertyChanged(nameof(IsAndMethodSelected));
                OnPropertyChanged(nameof(IsOrMethodSelected));
                OnPropertyChanged(nameof(IsNearMethodSelected));
                OnPropertyChanged(nameof(IsNotMethodSelected));
            }

            // Rebuilds the history in saved order, skipping blank entries and case-insensitive
            // duplicates, and stops at MaxSearchHistory entries.
            _searchHistory.Clear();
            if (settings.SearchHistory is { Count: > 0 })
            {
                foreach (var item in settings.SearchHistory)
                {
                    if (string.IsNullOrWhiteSpace(item)) continue;
                    if (_searchHistory.Contains(item, StringComparer.OrdinalIgnoreCase)) continue;
                    _searchHistory.Add(item);
                    if (_searchHistory.Count >= MaxSearchHistory) break;
                }
            }
        }
        finally
        {
            _applyingUserSettings = false;
        }
    }

    internal void SaveUserSettings()
    {
        // Skipped while loading, so the object being read is not overwritten in the middle of a
        // load.
        if (_applyingUserSettings) return;
        var settings = new HtmlHelpSearchUserSettings
        {
            Method = _selectedMethod.ToString(),
            SearchPreviousResults = SearchPreviousResults,
            MatchSimilarWords = PartialMatch,
            SearchTitlesOnly = TitlesOnly,
            SearchHistory = _searchHistory.Take(MaxSearchHistory).ToList()
        };

        userSettingsManager.SetValue("HtmlHelpSettings", settings);
    }

    private void AddSearchHistory(string words)
    {
        // Matching ignores case, so "Open" after "open" leaves the list as it is, and the older
        // entry keeps its place.
        if (_searchHistory.Contains(words, StringComparer.OrdinalIgnoreCase)) return;
        // Newest goes first; the loop then drops entries from the end until 20 remain.
        _searchHistory.Insert(0, words);
        while (_searchHistory.Count > MaxSearchHistory)
            _searchHistory.RemoveAt(_searchHistory.Count - 1);

        userSettingsManager.SetObjectValue(
            "HtmlHelpSettings",
            "SearchHistory",
            _searchHistory.Take(MaxSearchHistory).ToList());
    }

    private void RefreshVisibleHits()
    {
        // Title and Location compare ordinally ignoring case; Rank compares as a number.
        IEnumerable<HtmlHelpClassicSearchResultRowViewModel> sortedRows = _sortMember switch
        {
            "Title" => _ascendingSort
                ? _allRows.OrderBy(row => row.Title, StringComparer.OrdinalIgnoreCase)
                : _allRows.OrderByDescending(row => row.Title, StringComparer.OrdinalIgnoreCase),
            "Location" => _ascendingSort
                ? _allRows.OrderBy(row => row.Location, StringComparer.OrdinalIgnoreCase)
                : _allRows.OrderByDescending(row => row.Location, StringComparer.OrdinalIgnoreCase),
            _ => _ascendingSort
                ? _allRows.OrderBy(row => row.Rank)
                : _allRows.OrderByDescending(row => row.Rank)
        };

        _visibleHits.Clear();
        foreach (var row in sortedRows)
            _visibleHits.Add(row);

        // Formats the localized text with the visible count, so the pane shows the number of hits.
        FoundText = string.Format(GetText("HtmlHelp_Search_Found"), _visibleHits.Count);
        // Always moves the selection to the first row, or clears it when nothing is left.
        SelectedHitRow = _visibleHits.Count > 0 ? _visibleHits[0] : null;
        // VisibleHits returns the same collection instance, so the change is raised explicitly.
        OnPropertyChanged(nameof(VisibleHits));
    }

    private static List<HtmlHelpClassicSearchResultRowViewModel> FilterRows(
        IEnumerable<HtmlHelpClassicSearchResultRowViewModel> sourceRows,
        string words,
        bool partialMatches,
        bool titleOnly)
    {
        // Splitting on spaces alone means tabs stay inside a token.
        var tokens = words
            .Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(token => token.Length > 0)
            .ToArray();

        // With no tokens, all rows are returned as a new list.
        if (tokens.Length == 0) return [.. sourceRows];

        return [.. sourceRows.Where(row => MatchesRow(row, tokens, partialMatches, titleOnly))];
    }

    private static bool MatchesRow(
        HtmlHelpClassicSearchResultRowViewModel row,
        IReadOnlyList<string> tokens,
        bool partialMatches,
        bool titleOnly)
    {
        // Unless titleOnly is set, the location is searched too, joined to the title by a space.
        var haystack = titleOnly ? row.Title : $"{row.Title} {row.Location}";

        // Each token must match, or the row is dropped.
        foreach (var token in tokens)
        {
            if (partialMatches)
            {
                // A partial match is a case-insensitive substring, so "file" matches "Profile".
                if (haystack.IndexOf(token, StringComparison.OrdinalIgnoreCase) < 0) return false;
            }
            else
            {
                // A whole-word match splits on these separators: the location "help/open_file.htm"
                // yields "help", "open", "file" and "htm", so "file" matches.
                var words = haystack.Split(
                    [' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}'],
                    StringSplitOptions.RemoveEmptyEntries);

                if (!words.Any(word => string.Equals(word, token, StringComparison.OrdinalIgnoreCase))) return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Inserts the method's localized name into the tooltip format text.
    /// </summary>
    private string BuildMethodToolTip(HtmlHelpClassicSearchMethod method)
        => string.Format(GetText("HtmlHelp_Search_MethodTooltipSelected"), GetMethodText(method));

    private string GetMethodText(HtmlHelpClassicSearchMethod method) => method switch
    {
        HtmlHelpClassicSearchMethod.And => GetText("HtmlHelp_Search_Method_And"),
        HtmlHelpClassicSearchMethod.Or => GetText("HtmlHelp_Search_Method_Or"),
        HtmlHelpClassicSearchMethod.Near => GetText("HtmlHelp_Search_Method_Near"),
        HtmlHelpClassicSearchMethod.Not => GetText("HtmlHelp_Search_Method_Not"),
        _ => method.ToString().ToUpperInvariant()
    };

    private string GetText(string key) => L[key];

    public override void Dispose()
    {
        base.Dispose();
    }
}
