/*
 * Runs a CHM help viewer shown in a CefSharp browser. Loading builds the help document on a
 * background thread, registers it under a fresh id, fills the table-of-contents, index and search
 * child view models, and opens a start page at a URL that carries that id. Setting ChmFilePath,
 * from the open dialog or a binding, cancels pending work and starts a load; OnLoadAsync instead
 * sets the path with auto-load suppressed and loads directly. Selections in the TOC, index and
 * search panes all become Address changes that the browser follows, and terms from the last search
 * are highlighted by injected script after the next main-frame load. Sidebar visibility and UI
 * culture are read from and written to user settings.
 */
using DevExpress.Mvvm;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.HtmlHelp.Wpf.Internal;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows;

namespace Obmerio.HtmlHelp.Wpf.ViewModels;

using Obmerio.Primitives.Helpers;

/// <summary>
/// Keeps most bound state in an HtmlHelpClassicModel. The forwarding properties raise change
/// notification only when the value really differs, using ordinal comparison for strings.
/// </summary>
public sealed class HtmlHelpClassicViewModel : SimpleViewModel<HtmlHelpClassicModel>, IDisposable
{
        /// <summary>
        /// The open document, owned by this instance; CloseCurrentDocumentCore disposes it, and a
        /// load replaces it only while that load is still the newest.
        /// </summary>
        private HtmlHelpDocument? _document;
        private bool _disposed;
        /// <summary>
        /// Incremented by each LoadAsync call. A load that finishes after a newer call has started
        /// sees a different counter and throws its document away. Example: load A takes 1, load B
        /// takes 2, A finishes last, sees 1 != 2 and disposes its document.
        /// </summary>
        private int _loadVersion;
        /// <summary>
        /// Cancels the load started by the previous ChmFilePath change when the path changes again.
        /// </summary>
        private CancellationTokenSource? _autoLoadCts;
        /// <summary>
        /// Replaced for every search request, so starting a new search cancels the token held by
        /// the previous one.
        /// </summary>
        private CancellationTokenSource? _searchCts;
        /// <summary>
        /// True only while OnLoadAsync assigns ChmFilePath, so the setter's change handler does not
        /// start a second load.
        /// </summary>
        private bool _suppressAutoLoad;
        /// <summary>
        /// Set when a search hit is chosen and highlight terms exist; the next main-frame load end
        /// consumes it.
        /// </summary>
        private bool _highlightPending;
        private bool showSidebar;

        public IAsyncCommand OpenCommand { get; }
        public IAsyncCommand ToggleSidebarCommand { get; }
        public IAsyncCommand LoadingStateChangedCommand { get; }
        public IAsyncCommand StatusMessageCommand { get; }
        public IAsyncCommand LoadErrorCommand { get; }
        public IAsyncCommand UnloadedCommand { get; }
        public IAsyncCommand FrameLoadEndCommand { get; }
        /// <summary>
        /// Terms from the last search request, at most ten, injected into the page after a hit is
        /// opened.
        /// </summary>
        private string[] _highlightTerms = [];
        /// <summary>
        /// Two entries, rebuilt on every culture change so their display names follow the active
        /// translations.
        /// </summary>
        private ObservableCollection<CultureItem> cultureItems = new ObservableCollection<CultureItem>();

        /// <summary>
        /// Child view models are created and their events wired here, so selections in the TOC,
        /// index and search panes route back into this class's navigation methods. The CefSharp
        /// commands receive the browser's event args as their parameter.
        /// </summary>
        public HtmlHelpClassicViewModel()
        {
            Model = new HtmlHelpClassicModel();

            TocTreeViewModel = new HtmlHelpClassicTocTreeViewModel();
            TocTreeViewModel.ItemSelected += (s, item) => UpdateAddressFromSelection(item);
            SearchViewModel = new HtmlHelpClassicSearchViewModel();
            SearchViewModel.HitSelected += SearchControl_HitSelected;
            SearchViewModel.SearchRequested += SearchControl_SearchRequested;

            IndexViewModel = new HtmlHelpClassicIndexViewModel();
            IndexViewModel.IndexSelected += (s, e) => NavigateToIndexTopic(e.Topic);

            OpenCommand = new AsyncCommand<string>(OnOpenCommand);
            ToggleSidebarCommand = new AsyncCommand(OnToggleSidebarCommand);
            LoadingStateChangedCommand = new AsyncCommand<CefSharp.LoadingStateChangedEventArgs>(OnLoadingStateChangedCommand);
            StatusMessageCommand = new AsyncCommand<CefSharp.StatusMessageEventArgs>(OnStatusMessageCommand);
            LoadErrorCommand = new AsyncCommand<CefSharp.LoadErrorEventArgs>(OnLoadErrorCommand);
            UnloadedCommand = new AsyncCommand<RoutedEventArgs>(OnUnloadedCommand);
            FrameLoadEndCommand = new AsyncCommand<CefSharp.FrameLoadEndEventArgs>(OnFrameLoadEndCommand);
            // Read through the translation source before InitializeLanguageSelector runs, so this
            // text uses the culture that is active at construction.
            StatusText = GetText("HtmlHelp_StatusReady");
        }

        /// <summary>
        /// Sidebar state and language are read from user settings only after the base and all three
        /// child view models have finished initializing, one after another.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            await TocTreeViewModel.InitializeAsync();
            await SearchViewModel.InitializeAsync();
            await IndexViewModel.InitializeAsync();

            InitializeSidebar();
            InitializeLanguageSelector();
        }

        private async Task OnToggleSidebarCommand()
        {
            // The new state is saved at once, so InitializeSidebar restores it on the next start.
            ShowSidebar = !ShowSidebar;
            userSettingsManager.SetObjectValue("HtmlHelpSettings", "ShowSidebar", ShowSidebar);
        }

        /// <summary>
        /// Both sidebar button properties are derived from ShowSidebar and are re-announced by its
        /// setter.
        /// </summary>
        public string SidebarButtonText => ShowSidebar ? GetText("HtmlHelp_HideSidebar") : GetText("HtmlHelp_ShowSidebar");
        public string SidebarButtonIcon => ShowSidebar
            ? "pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/hidesidebar.svg"
            : "pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/showsidebar.svg";
        public bool ShowSidebar
        {
            get => showSidebar;
            set
            {
                // SetProperty notifies only ShowSidebar, so the two derived button properties are
                // raised explicitly.
                SetProperty(ref showSidebar, value);
                OnPropertyChanged(nameof(SidebarButtonText));
                OnPropertyChanged(nameof(SidebarButtonIcon));
            }
        }

        /// <summary>
        /// Runs the highlight script at most once per chosen search hit. Only the main frame
        /// counts, and the pending flag is cleared even when there are no terms, so later loads
        /// such as following a link inside the page are left unmarked.
        /// </summary>
        private async Task OnFrameLoadEndCommand(CefSharp.FrameLoadEndEventArgs e)
        {
            if (_disposed || !_highlightPending)
                return;

            if (e.Frame == null || !e.Frame.IsMain)
                return;

            if (_highlightTerms.Length == 0)
            {
                _highlightPending = false;
                return;
            }

            var script = BuildHighlightScript(_highlightTerms);
            // The script runs without awaiting a result; the script URL and start line only label
            // it for the browser's diagnostics.
            e.Frame.ExecuteJavaScriptAsync(script, "about:blank", 1);
            _highlightPending = false;
        }

        private void SearchControl_HitSelected(object? sender, HtmlHelpClassicSearchHitSelectedEventArgs e)
        {
            if (_disposed || e?.Hit == null)
                return;

            // Armed before navigating, so the load end caused by this navigation picks it up; with
            // no stored terms it stays off.
            _highlightPending = _highlightTerms.Length > 0;
            NavigateToSearchHit(e.Hit);
        }

        /// <summary>
        /// Each new request cancels and replaces the previous search token. An earlier search that
        /// notices the cancellation ends in OperationCanceledException and only restores the ready
        /// status. Highlighting stays off until the user picks a hit.
        /// </summary>
        private async void SearchControl_SearchRequested(object? sender, HtmlHelpClassicSearchRequestedEventArgs e)
        {
            if (_disposed || e == null)
                return;

            _highlightTerms = ExtractHighlightTerms(e.Words);
            _highlightPending = false;

            _searchCts?.Cancel();
            _searchCts?.Dispose();
            _searchCts = new CancellationTokenSource();

            try
            {
                StatusText = GetText("HtmlHelp_StatusSearching");
                var hits = await SearchAsync(e.Words, e.PartialMatches, e.TitleOnly, e.Method, _searchCts.Token);

                SearchViewModel.SetResults(hits);
                // The localized format string receives the hit count as its only argument.
                StatusText = string.Format(GetText("HtmlHelp_StatusReadyResults"), hits.Count);
            }
            catch (OperationCanceledException)
            {
                StatusText = GetText("HtmlHelp_StatusReady");
            }
            catch (InvalidOperationException ex)
            {
                // Also catches ObjectDisposedException from SearchAsync, since it derives from
                // InvalidOperationException; blank search words arrive as ArgumentException below.
                StatusText = ex.Message;
            }
            catch (ArgumentException ex)
            {
                StatusText = ex.Message;
            }
        }

        /// <summary>
        /// Public entry that sets ChmFilePath for the bindings and loads in one step. The suppress
        /// flag makes the setter skip its own auto-load, and finally clears it even if the
        /// assignment throws. Blank paths and a disposed instance throw before any state changes.
        /// </summary>
        public async Task OnLoadAsync(string chmFilePath, CancellationToken cancellationToken = default)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(chmFilePath);
            ThrowIfDisposed();
            _suppressAutoLoad = true;
            try
            {
                ChmFilePath = chmFilePath;
            }
            finally
            {
                _suppressAutoLoad = false;
            }

            await LoadAsync(chmFilePath, cancellationToken);
        }

        /// <summary>
        /// Handles every ChmFilePath change not made by OnLoadAsync. Search results and
        /// highlighting are reset, the previous auto-load is cancelled, and a blank or null path
        /// closes the document instead of loading. The call to OnLoadAsync sets the same path
        /// again; because the value is unchanged the setter returns early, so there is no
        /// recursion.
        /// </summary>
        private async void OnChmFilePathChanged(string chmFilePath)
        {
            if (_disposed || _suppressAutoLoad)
                return;

            _highlightPending = false;
            _highlightTerms = [];
            _searchCts?.Cancel();
            _searchCts?.Dispose();
            _searchCts = null;
            SearchViewModel.ClearContents();

            // An older load still running with this token then either discards its document in
            // LoadAsync or ends in OperationCanceledException below.
            _autoLoadCts?.Cancel();
            _autoLoadCts?.Dispose();
            _autoLoadCts = null;

            if (string.IsNullOrWhiteSpace(chmFilePath))
            {
                Close();
                return;
            }

            _autoLoadCts = new CancellationTokenSource();
            try
            {
                StatusText = GetText("HtmlHelp_StatusLoading");
                await OnLoadAsync(chmFilePath, _autoLoadCts.Token);
                // Also reached when LoadAsync gives up quietly because a newer load overtook it.
                StatusText = GetText("HtmlHelp_StatusReady");
            }
            catch (OperationCanceledException)
            {
                // Ignore - path changed again while loading.
            }
            catch (ArgumentException ex)
            {
                // The four handled exception types are written to debug output and shown in the
                // status bar; any other exception type is not caught here.
                Debug.WriteLine($"[CefSharp][CHM] AutoLoad failed path={chmFilePath} error={ex}");
                StatusText = ex.Message;
            }
            catch (IOException ex)
            {
                Debug.WriteLine($"[CefSharp][CHM] AutoLoad failed path={chmFilePath} error={ex}");
                StatusText = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                Debug.WriteLine($"[CefSharp][CHM] AutoLoad failed path={chmFilePath} error={ex}");
                StatusText = ex.Message;
            }
            catch (SecurityException ex)
            {
                Debug.WriteLine($"[CefSharp][CHM] AutoLoad failed path={chmFilePath} error={ex}");
                StatusText = ex.Message;
            }
        }

        /// <summary>
        /// Splits on spaces, strips double and single quotes from both ends of each token, drops
        /// the words AND, OR, NEAR and NOT in any case, removes case-insensitive duplicates and
        /// keeps the first ten. Example: Foo AND "bar" foo gives Foo and bar.
        /// </summary>
        private static string[] ExtractHighlightTerms(string searchText)
        {
            if (string.IsNullOrWhiteSpace(searchText))
                return [];

            HashSet<string> operators = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "AND", "OR", "NEAR", "NOT"
            };

            return searchText
                .Split([' '], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(token => token.Trim('"', '\''))
                .Where(token => !string.IsNullOrWhiteSpace(token))
                .Where(token => !operators.Contains(token))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Take(10)
                .ToArray();
        }

        /// <summary>
        /// Builds a self-invoking page script. It first unwraps marks left by a previous run, then
        /// wraps every case-insensitive match in body text nodes in a marked span with inline
        /// colors, skipping script, style and noscript text, and scrolls the first mark to the
        /// center. The terms are embedded as a JSON array written by System.Text.Json, so each
        /// arrives in the script as a string value.
        /// </summary>
        internal static string BuildHighlightScript(IReadOnlyList<string> terms)
        {
            var serializedTerms = System.Text.Json.JsonSerializer.Serialize(terms);
            // In the script, longer terms come first in the alternation, so with help and helper
            // the word helper is marked whole, and regex metacharacters are escaped. Text nodes
            // are collected before any is replaced so the tree walker does not see new nodes.
            // lastIndex is reset after test because the global regex keeps its position between
            // calls.
            return @"(() => {
    const terms = " + serializedTerms + @";
    if (!terms || terms.length === 0 || !document.body) {
        return;
    }

    const markAttr = 'data-obmerio-search-hit';
    const markSelector = 'span[' + markAttr + ']';

    const oldMarks = document.querySelectorAll(markSelector);
    for (const mark of oldMarks) {
        const parent = mark.parentNode;
        if (!parent) {
            continue;
        }

        parent.replaceChild(document.createTextNode(mark.textContent || ''), mark);
        parent.normalize();
    }

    const escapedTerms = terms
        .filter(term => typeof term === 'string' && term.length > 0)
        .sort((a, b) => b.length - a.length)
        .map(term => term.replace(/[.*+?^${}()|[\]\\]/g, '\\$&'));

    if (escapedTerms.length === 0) {
        return;
    }

    const regex = new RegExp(escapedTerms.join('|'), 'gi');
    const textNodes = [];

    const walker = document.createTreeWalker(document.body, NodeFilter.SHOW_TEXT, {
        acceptNode(node) {
            if (!node || !node.nodeValue || !node.parentElement) {
                return NodeFilter.FILTER_REJECT;
            }

            const tagName = node.parentElement.tagName;
            if (tagName === 'SCRIPT' || tagName === 'STYLE' || tagName === 'NOSCRIPT') {
                return NodeFilter.FILTER_REJECT;
            }

            return NodeFilter.FILTER_ACCEPT;
        }
    });

    let current;
    while ((current = walker.nextNode())) {
        textNodes.push(current);
    }

    for (const node of textNodes) {
        const value = node.nodeValue;
        if (!value || !regex.test(value)) {
            regex.lastIndex = 0;
            continue;
        }

        regex.lastIndex = 0;
        const fragment = document.createDocumentFragment();
        let lastIndex = 0;
        let match;

        while ((match = regex.exec(value)) !== null) {
            if (match.index > lastIndex) {
                fragment.appendChild(document.createTextNode(value.slice(lastIndex, match.index)));
            }

            const mark = document.createElement('span');
            mark.setAttribute(markAttr, '1');
            mark.style.backgroundColor = '#1e90ff';
            mark.style.color = '#ffffff';
            mark.textContent = match[0];
            fragment.appendChild(mark);

            lastIndex = regex.lastIndex;
        }

        if (lastIndex < value.length) {
            fragment.appendChild(document.createTextNode(value.slice(lastIndex)));
        }

        if (node.parentNode) {
            node.parentNode.replaceChild(fragment, node);
        }
    }

    const firstMark = document.querySelector(markSelector);
    if (firstMark) {
        firstMark.scrollIntoView({ block: 'center', inline: 'nearest' });
    }
})();";
        }

        /// <summary>
        /// After the view unloads the instance is disposed for good; a later load throws
        /// ObjectDisposedException, so showing the viewer again needs a new view model.
        /// </summary>
        private async Task OnUnloadedCommand(RoutedEventArgs args)
        {
            Dispose();
        }

        /// <summary>
        /// Load errors are only written to debug output; status and busy state are left unchanged.
        /// </summary>
        private async Task OnLoadErrorCommand(CefSharp.LoadErrorEventArgs e)
        {
            Debug.WriteLine($"[CefSharp][LoadError] {e.ErrorCode} url={e.FailedUrl} text={e.ErrorText} main={e.Frame?.IsMain}");
        }

        /// <summary>
        /// Shows the browser's status message, such as link hover text, with null turned into an
        /// empty string.
        /// </summary>
        private async Task OnStatusMessageCommand(CefSharp.StatusMessageEventArgs e)
        {
            StatusText = e.Value ?? string.Empty;
        }

        /// <summary>
        /// Copies the browser's loading and history state into the bound properties on every
        /// change.
        /// </summary>
        private async Task OnLoadingStateChangedCommand(CefSharp.LoadingStateChangedEventArgs e)
        {
            IsLoading = e.IsLoading;
            CanGoBack = e.CanGoBack;
            CanGoForward = e.CanGoForward;
        }

        public HtmlHelpClassicTocTreeViewModel TocTreeViewModel { get; set; }
        public HtmlHelpClassicSearchViewModel SearchViewModel { get; set; }
        public HtmlHelpClassicIndexViewModel IndexViewModel { get; set; }

        /// <summary>
        /// The URL the browser is bound to. The private setter keeps navigation inside this class,
        /// and setting the current URL again raises no notification.
        /// </summary>
        public string Address
        {
            get => Model.Address;
            private set
            {
                if (string.Equals(Model.Address, value, StringComparison.Ordinal))
                    return;

                Model.Address = value;
                OnPropertyChanged(nameof(Address));
            }
        }

        /// <summary>
        /// True while LoadAsync is opening a document; each exit path of LoadAsync and
        /// CloseCurrentDocumentCore clears it.
        /// </summary>
        public bool IsBusy
        {
            get => Model.IsBusy;
            private set
            {
                if (Model.IsBusy == value)
                    return;

                Model.IsBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public bool ShowToolbar
        {
            get => Model.ShowToolbar;
            set
            {
                if (Model.ShowToolbar == value)
                    return;

                Model.ShowToolbar = value;
                OnPropertyChanged(nameof(ShowToolbar));
            }
        }

        public bool ShowStatusBar
        {
            get => Model.ShowStatusBar;
            set
            {
                if (Model.ShowStatusBar == value)
                    return;

                Model.ShowStatusBar = value;
                OnPropertyChanged(nameof(ShowStatusBar));
            }
        }

        /// <summary>
        /// Registry key of the open document. While it is null, NavigateToLocal and TOC selection
        /// do nothing.
        /// </summary>
        internal string? DocumentId
        {
            get => Model.DocumentId;
            private set
            {
                if (string.Equals(Model.DocumentId, value, StringComparison.Ordinal))
                    return;

                Model.DocumentId = value;
                OnPropertyChanged(nameof(DocumentId));
            }
        }

        /// <summary>
        /// Set by OnLoadingStateChangedCommand from the browser, not by this class's navigation.
        /// </summary>
        public bool CanGoBack
        {
            get => Model.CanGoBack;
            set
            {
                if (Model.CanGoBack == value)
                    return;

                Model.CanGoBack = value;
                OnPropertyChanged(nameof(CanGoBack));
            }
        }

        public bool CanGoForward
        {
            get => Model.CanGoForward;
            set
            {
                if (Model.CanGoForward == value)
                    return;

                Model.CanGoForward = value;
                OnPropertyChanged(nameof(CanGoForward));
            }
        }

        public string? StatusText
        {
            get => Model.StatusText;
            set
            {
                if (string.Equals(Model.StatusText, value, StringComparison.Ordinal))
                    return;

                Model.StatusText = value;
                OnPropertyChanged(nameof(StatusText));
            }
        }

        /// <summary>
        /// Unlike the other forwarding properties, a real change here also runs
        /// OnChmFilePathChanged, which may load or close a document. A null value reaches that
        /// handler as blank and closes the document.
        /// </summary>
        public string? ChmFilePath
        {
            get => Model.ChmFilePath;
            set
            {
                if (string.Equals(Model.ChmFilePath, value, StringComparison.Ordinal))
                    return;

                Model.ChmFilePath = value;
                OnPropertyChanged(nameof(ChmFilePath));
                OnChmFilePathChanged(value!);
            }
        }

        /// <summary>
        /// Looks the key up in the translation source, so the result follows the culture set by
        /// SetLanguage.
        /// </summary>
        private static string GetText(string key) => TranslationSource.Instance[key];

        /// <summary>
        /// The command argument is not used. A chosen file that exists is assigned to ChmFilePath
        /// and the setter starts the load; cancelling the dialog or picking a missing file changes
        /// nothing.
        /// </summary>
        private async Task OnOpenCommand(string arg)
        {
            var dialog = new OpenFileDialog
            {
                DefaultExt = ".chm",
                Filter = GetText("HtmlHelp_OpenDialogFilter")
            };

            var result = dialog.ShowDialog();
            if (result != true)
                return;

            if (string.IsNullOrWhiteSpace(dialog.FileName) || !File.Exists(dialog.FileName))
                return;

            ChmFilePath = dialog.FileName;
        }

        /// <summary>
        /// Only two cultures are supported. tr-TR in any case maps to tr-TR and every other name,
        /// empty included, maps to en-US; de-DE gives en-US and TR-tr gives tr-TR.
        /// </summary>
        private static string GetSupportedCultureName(string cultureName)
        {
            return string.Equals(cultureName, "tr-TR", StringComparison.OrdinalIgnoreCase)
                ? "tr-TR"
                : "en-US";
        }

        private const string CultureNameSettingName = "CultureName";

        private CultureItem? _selectedCultureItem;
        /// <summary>
        /// A new selection applies and saves the culture, then rebuilds the list so its display
        /// names come from the new translations. The selection is then pointed at the matching new
        /// item instance and announced again, because the old instance is no longer in the list.
        /// Setting null only stores null.
        /// </summary>
        public CultureItem? SelectedCultureItem
        {
            get => _selectedCultureItem;
            set
            {
                if (ReferenceEquals(_selectedCultureItem, value))
                    return;

                SetProperty(ref _selectedCultureItem, value);

                if (value is not null)
                {
                    SetLanguage(value.CultureName);

                    cultureItems.Clear();
                    cultureItems.Add(new CultureItem { CultureName = "en-US", DisplayName = GetText("Culture_English") });
                    cultureItems.Add(new CultureItem { CultureName = "tr-TR", DisplayName = GetText("Culture_Turkish") });

                    // Falls back to the first entry, en-US, when no name matches.
                    _selectedCultureItem = CultureItems.FirstOrDefault(item =>
                    string.Equals(item.CultureName, value.CultureName, StringComparison.OrdinalIgnoreCase))
                    ?? CultureItems.First();

                    OnPropertyChanged(nameof(SelectedCultureItem));
                }
            }
        }

        /// <summary>
        /// Reads the value that OnToggleSidebarCommand saves.
        /// </summary>
        private void InitializeSidebar()
        {
            ShowSidebar = userSettingsManager.GetObjectValue<bool>("HtmlHelpSettings", "ShowSidebar");
        }

        /// <summary>
        /// Uses the saved culture, or else the current UI culture, narrowed to a supported one and
        /// applied without saving. Items are appended without clearing, so a second call would add
        /// both entries again.
        /// </summary>
        private void InitializeLanguageSelector()
        {
            var savedCultureName = userSettingsManager.GetValue(CultureNameSettingName, (string?)null);
            var initialCultureName = GetSupportedCultureName(
            string.IsNullOrWhiteSpace(savedCultureName)
                ? CultureInfo.CurrentUICulture.Name
                : savedCultureName);

            SetLanguage(initialCultureName, persist: false);

            cultureItems.Add(new CultureItem { CultureName = "en-US", DisplayName = GetText("Culture_English") });
            cultureItems.Add(new CultureItem { CultureName = "tr-TR", DisplayName = GetText("Culture_Turkish") });
            _selectedCultureItem = CultureItems.FirstOrDefault(item =>
                    string.Equals(item.CultureName, initialCultureName, StringComparison.OrdinalIgnoreCase))
                    ?? CultureItems.First();
            // Assigns the backing field directly, bypassing the setter, so startup does not apply
            // and save the language a second time.
            OnPropertyChanged(nameof(SelectedCultureItem));
        }

        public System.Collections.ObjectModel.ObservableCollection<CultureItem> CultureItems
        {
            get => cultureItems;
            set => SetProperty(ref cultureItems, value);
        }

        /// <summary>
        /// Sets both cultures on the calling thread and on the translation source that GetText
        /// reads; persist false is used only at startup.
        /// </summary>
        private void SetLanguage(string cultureName, bool persist = true)
        {
            var normalizedCultureName = GetSupportedCultureName(cultureName);
            var culture = CultureInfo.GetCultureInfo(normalizedCultureName);

            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            TranslationSource.Instance.CurrentCulture = culture;

            if (persist)
                userSettingsManager.SetValue(CultureNameSettingName, normalizedCultureName);
        }
        /// <summary>
        /// Closes the current document first, so the views are blank while loading, then builds the
        /// new one on the thread pool. If construction throws, busy is cleared and the exception
        /// propagates. The result is kept only if the instance is not disposed, no newer LoadAsync
        /// has started and the token is not cancelled; otherwise the document is disposed and the
        /// method returns without error.
        /// </summary>
        public async Task LoadAsync(string chmFilePath, CancellationToken cancellationToken = default)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(chmFilePath);
            ThrowIfDisposed();

            // The version is taken before any await; the check after construction compares it with
            // the counter.
            var loadVersion = Interlocked.Increment(ref _loadVersion);
            ThrowIfDisposed();

            CloseCurrentDocumentCore();

            IsBusy = true;
            HtmlHelpDocument? doc = null;

            try
            {
                // The token only stops the work from starting; building the document itself cannot
                // be cancelled once it runs.
                doc = await Task
                    .Run(() => new HtmlHelpDocument(chmFilePath), cancellationToken)
                    .ConfigureAwait(false);
            }
            catch
            {
                doc?.Dispose();
                // Busy is cleared before rethrowing so the UI does not stay in a loading state.
                IsBusy = false;
                throw;
            }

            if (_disposed || loadVersion != _loadVersion || cancellationToken.IsCancellationRequested)
            {
                doc.Dispose();
                IsBusy = false;
                return;
            }

            _document = doc;
            // A new id for every load, as 32 hex digits without hyphens, so page URLs built for an
            // earlier document carry a different id.
            DocumentId = Guid.NewGuid().ToString("N");
            HtmlHelpDocumentRegistry.Register(DocumentId, doc);

            // The TOC is copied into a list; the index is filled from keyword links only.
            TocTreeViewModel.TocItems = doc.TocItems.ToList();
            IndexViewModel.SetIndexItems(doc.GetIndexItems(IndexType.KeywordLinks));

            // Opens the default topic if a local path can be taken from it, otherwise the first
            // non-external TOC entry found depth-first; with neither, the browser stays on
            // about:blank.
            var startLocal = HtmlHelpUrlHelper.TryExtractLocalFromDefaultTopic(doc.DefaultTopicUrl)
                              ?? FindFirstNavigableLocal(TocTreeViewModel.TocItems);
            if (!string.IsNullOrWhiteSpace(startLocal))
                NavigateToLocal(startLocal);

            IsBusy = false;
        }

        /// <summary>
        /// Builds the browser URL as a fixed host prefix, the document id and the normalized local
        /// path. Nothing happens with a blank path or no open document. Example: with id abc and a
        /// normalized path html/intro.htm, the URL ends in abc/html/intro.htm.
        /// </summary>
        public void NavigateToLocal(string local)
        {
            if (string.IsNullOrWhiteSpace(local))
                return;

            var documentId = DocumentId;
            if (documentId is null)
                return;

            local = HtmlHelpUrlHelper.NormalizeLocalPath(local);
            var url = "http://chm.local/" + documentId + "/" + local;

            LogInformation("[CefSharp][CHM] Navigate Url={Url}", url);
            Address = url;
        }

        /// <summary>
        /// Local is preferred over URL. An external Local goes to the browser as it is, any other
        /// Local is resolved inside the document, and URL is used as it is only when Local is
        /// blank.
        /// </summary>
        public void NavigateToIndexTopic(IndexTopic? topic)
        {
            if (topic == null)
                return;

            if (!string.IsNullOrWhiteSpace(topic.Local))
            {
                if (HtmlHelpUrlHelper.IsExternalUrl(topic.Local))
                {
                    Address = topic.Local;
                    return;
                }

                NavigateToLocal(topic.Local);
                return;
            }

            if (!string.IsNullOrWhiteSpace(topic.URL))
                Address = topic.URL;
        }

        /// <summary>
        /// Full-text search runs only for the And method on documents that support it. Every other
        /// method, and a full-text search that returns no rows, falls back to SearchFromIndex over
        /// the loaded index. Blank words throw, and no open document gives an empty list.
        /// </summary>
        public async Task<IReadOnlyList<HtmlHelpSearchHit>> SearchAsync(
            string words,
            bool partialMatches,
            bool titleOnly,
            HtmlHelpClassicSearchMethod method,
            CancellationToken cancellationToken = default)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(words);
            ThrowIfDisposed();

            if (_document == null)
                return [];

            if (!_document.SupportsFullTextSearch || method != HtmlHelpClassicSearchMethod.And)
                return SearchFromIndex(words, partialMatches, titleOnly, method);

            var result = await Task.Run(() =>
            {
                // Checked once before the search starts; the search itself is not interrupted by
                // the token.
                cancellationToken.ThrowIfCancellationRequested();

                var dataTable = _document.PerformSearch(words, partialMatches, titleOnly);
                // A null table or an empty default view falls back to the index search.
                if (dataTable?.DefaultView is not { Count: > 0 })
                    return SearchFromIndex(words, partialMatches, titleOnly, method);

                var hits = new List<HtmlHelpSearchHit>(dataTable.DefaultView.Count);

                for (int i = 0; i < dataTable.DefaultView.Count; i++)
                {
                    var row = dataTable.DefaultView[i];
                    if (row == null)
                        continue;

                    // Missing columns give empty strings and a rating of 0; rows come in the order
                    // of the default view.
                    hits.Add(new HtmlHelpSearchHit(
                        ReadRowValue(row, "Title"),
                        ReadRowValue(row, "URL"),
                        ReadRowValue(row, "Location"),
                        ReadRating(row, "Rating")));
                }

                // The cast gives both returns in the lambda the same type, so Task.Run infers
                // IReadOnlyList for its result.
                return (IReadOnlyList<HtmlHelpSearchHit>)hits;
            }, cancellationToken);

            return result;
        }

        /// <summary>
        /// External URLs go to the browser as they are. Others are normalized and resolved inside
        /// the document, and the raw URL is used only if normalizing leaves nothing.
        /// </summary>
        public void NavigateToSearchHit(HtmlHelpSearchHit hit)
        {
            if (hit == null || string.IsNullOrWhiteSpace(hit.URL))
                return;

            if (HtmlHelpUrlHelper.IsExternalUrl(hit.URL))
            {
                Address = hit.URL;
                return;
            }

            var normalized = HtmlHelpUrlHelper.NormalizeLocalPath(hit.URL);
            if (!string.IsNullOrWhiteSpace(normalized))
            {
                NavigateToLocal(normalized);
                return;
            }

            Address = hit.URL;
        }

        /// <summary>
        /// Unlike Dispose, closing leaves the instance usable for a later load; after disposal it
        /// does nothing.
        /// </summary>
        public void Close()
        {
            if (_disposed)
                return;

            CloseCurrentDocumentCore();
        }

        /// <summary>
        /// Disposes the children, closes and unregisters the document, then sets the flag and
        /// cancels any pending search and auto-load. Handlers and property-change reactions that
        /// check the flag stop after this. A second call does nothing.
        /// </summary>
        public override void Dispose()
        {
            if (_disposed)
                return;

            TocTreeViewModel.Dispose();
            SearchViewModel.Dispose();
            IndexViewModel.Dispose();

            CloseCurrentDocumentCore();
            _disposed = true;
            _searchCts?.Cancel();
            _searchCts?.Dispose();
            _searchCts = null;
            _autoLoadCts?.Cancel();
            _autoLoadCts?.Dispose();
            _autoLoadCts = null;
        }

        /// <summary>
        /// Selections are ignored while no document is open or when the item has no Local path.
        /// </summary>
        private void UpdateAddressFromSelection(TOCItem? item)
        {
            if (item == null || DocumentId is null)
                return;

            if (string.IsNullOrWhiteSpace(item.Local))
                return;

            if (HtmlHelpUrlHelper.IsExternalUrl(item.Local))
            {
                Address = item.Local;
                return;
            }

            NavigateToLocal(item.Local);
        }

        /// <summary>
        /// Used by LoadAsync, Close and Dispose. It unregisters the id before disposing the
        /// document, empties the TOC, index and TOC selection, and points the browser at
        /// about:blank.
        /// </summary>
        private void CloseCurrentDocumentCore()
        {
            string? oldDocId = DocumentId;

            if (oldDocId is not null)
                HtmlHelpDocumentRegistry.Unregister(oldDocId);

            DocumentId = null;
            _document?.Dispose();
            _document = null;
            TocTreeViewModel.TocItems = [];
            IndexViewModel.SetIndexItems([]);
            TocTreeViewModel.SelectedTocItem = null;
            Address = "about:blank";
            IsBusy = false;
        }

        /// <summary>
        /// Searches the top-level items in order, each depth-first, and returns the first local,
        /// non-external path found.
        /// </summary>
        private static string? FindFirstNavigableLocal(IReadOnlyList<TOCItem> tocItems)
        {
            foreach (var item in tocItems)
            {
                var local = FindFirstNavigableLocal(item);
                if (!string.IsNullOrWhiteSpace(local))
                    return local;
            }

            return null;
        }

        /// <summary>
        /// The item's own Local wins over its children. Children that are not TOCItem instances are
        /// skipped.
        /// </summary>
        private static string? FindFirstNavigableLocal(TOCItem tocItem)
        {
            if (!string.IsNullOrWhiteSpace(tocItem.Local) &&
                !HtmlHelpUrlHelper.IsExternalUrl(tocItem.Local))
            {
                return tocItem.Local;
            }

            if (tocItem.Children == null)
                return null;

            foreach (var child in tocItem.Children)
            {
                if (child is TOCItem childItem)
                {
                    var childLocal = FindFirstNavigableLocal(childItem);
                    if (!string.IsNullOrWhiteSpace(childLocal))
                        return childLocal;
                }
            }

            return null;
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(HtmlHelpClassicViewModel));
        }

        /// <summary>
        /// A missing column gives an empty string, and so does a database null, since DBNull
        /// converts to an empty string.
        /// </summary>
        private static string ReadRowValue(DataRowView row, string columnName)
        {
            if (!row.Row.Table.Columns.Contains(columnName))
                return string.Empty;

            return row.Row[columnName]?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Tries invariant format first, then the current culture, else 0. Example: 3.5 parses as
        /// invariant; 3,5 fails invariant because thousands separators are not allowed, then gives
        /// 3.5 under tr-TR.
        /// </summary>
        private static double ReadRating(DataRowView row, string columnName)
        {
            var raw = ReadRowValue(row, columnName);
            if (double.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out var invariant))
                return invariant;

            if (double.TryParse(raw, NumberStyles.Float, CultureInfo.CurrentCulture, out var current))
                return current;

            return 0;
        }

        /// <summary>
        /// Matches each index topic's title, or title plus keyword when titleOnly is false, against
        /// the space-split tokens with the chosen method. Topics with neither Local nor URL are
        /// skipped, only the first hit per URL is kept ignoring case, and results are sorted by
        /// rating descending, then by title.
        /// </summary>
        private IReadOnlyList<HtmlHelpSearchHit> SearchFromIndex(
            string words,
            bool partialMatches,
            bool titleOnly,
            HtmlHelpClassicSearchMethod method)
        {
            if (string.IsNullOrWhiteSpace(words) || IndexViewModel.IndexItems.Count <= 0)
                return [];

            var searchTokens = words
                .Split([' '], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Where(token => token.Length > 0)
                .ToArray();

            if (searchTokens.Length == 0)
                return [];

            var hits = new List<HtmlHelpSearchHit>();
            var seenUrls = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var indexItem in IndexViewModel.IndexItems)
            {
                if (indexItem?.Topics == null || indexItem.Topics.Count <= 0)
                    continue;

                foreach (var topic in indexItem.Topics.OfType<IndexTopic>())
                {
                    if (topic == null)
                        continue;

                    // The title falls back to the keyword, so untitled topics still show text and
                    // can match.
                    var title = topic.Title ?? indexItem.KeyWord ?? string.Empty;
                    var keyword = indexItem.KeyWord ?? string.Empty;
                    var url = topic.Local ?? topic.URL ?? string.Empty;

                    if (string.IsNullOrWhiteSpace(url))
                        continue;

                    string fieldValue = titleOnly ? title : $"{title} {keyword}";
                    if (!MatchesSearchMethod(fieldValue, searchTokens, partialMatches, method))
                        continue;

                    // Deduplication runs after matching, so a URL is only claimed by a topic that
                    // actually matched.
                    if (!seenUrls.Add(url))
                        continue;

                    double rating = CalculateFallbackRating(fieldValue, words, searchTokens);

                    hits.Add(new HtmlHelpSearchHit(title, url, keyword, rating));
                }
            }

            return hits
                .OrderByDescending(hit => hit.Rating)
                .ThenBy(hit => hit.Title, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// A blank field never matches, not even for Not. And, and any value not listed, uses the
        /// all-tokens rule.
        /// </summary>
        private static bool MatchesSearchMethod(
            string value,
            IReadOnlyList<string> tokens,
            bool partialMatches,
            HtmlHelpClassicSearchMethod method)
        {
            if (string.IsNullOrWhiteSpace(value) || tokens.Count <= 0)
                return false;

            return method switch
            {
                HtmlHelpClassicSearchMethod.Or => MatchesAnyToken(value, tokens, partialMatches),
                HtmlHelpClassicSearchMethod.Not => MatchesNotTokens(value, tokens, partialMatches),
                HtmlHelpClassicSearchMethod.Near => MatchesNearTokens(value, tokens, partialMatches),
                _ => MatchesAllTokens(value, tokens, partialMatches)
            };
        }

        private static bool MatchesAllTokens(string value, IReadOnlyList<string> tokens, bool partialMatches)
        {
            foreach (var token in tokens)
            {
                if (!MatchesToken(value, token, partialMatches))
                    return false;
            }

            return true;
        }

        private static bool MatchesAnyToken(string value, IReadOnlyList<string> tokens, bool partialMatches)
        {
            foreach (var token in tokens)
            {
                if (MatchesToken(value, token, partialMatches))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only when none of the tokens occur, so for Not every typed word is excluded.
        /// </summary>
        private static bool MatchesNotTokens(string value, IReadOnlyList<string> tokens, bool partialMatches)
        {
            foreach (var token in tokens)
            {
                if (MatchesToken(value, token, partialMatches))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Each neighboring pair of tokens must occur, and their first positions may be at most 20
        /// apart in either order. With partial matches the positions are character offsets; with
        /// whole words they are word indexes, so the same limit is much looser. Example: install
        /// and setup in Install and run setup give 0 and 16, within 20.
        /// </summary>
        private static bool MatchesNearTokens(string value, IReadOnlyList<string> tokens, bool partialMatches)
        {
            if (tokens.Count <= 1)
                return MatchesAllTokens(value, tokens, partialMatches);

            const int proximity = 20;
            for (int i = 0; i < tokens.Count - 1; ++i)
            {
                var leftIndex = IndexOfToken(value, tokens[i], partialMatches);
                var rightIndex = IndexOfToken(value, tokens[i + 1], partialMatches);

                if (leftIndex < 0 || rightIndex < 0)
                    return false;

                if (Math.Abs(leftIndex - rightIndex) > proximity)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Partial matching is a case-insensitive substring test; otherwise the value is split on
        /// whitespace and common punctuation and one word must equal the token, ignoring case.
        /// </summary>
        private static bool MatchesToken(string value, string token, bool partialMatches)
        {
            if (partialMatches)
                return value.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0;

            var words = value.Split(
                [' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}'],
                StringSplitOptions.RemoveEmptyEntries);

            return words.Any(word => string.Equals(word, token, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Uses the same split as MatchesToken, but returns a word index for whole-word matching
        /// and a character offset for partial matching.
        /// </summary>
        private static int IndexOfToken(string value, string token, bool partialMatches)
        {
            if (partialMatches)
                return value.IndexOf(token, StringComparison.OrdinalIgnoreCase);

            var words = value.Split(
                [' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}'],
                StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < words.Length; ++i)
            {
                if (string.Equals(words[i], token, StringComparison.OrdinalIgnoreCase))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Gives 100 when the whole search text appears; otherwise each token found adds an equal
        /// share of 100. Tokens here are tested as substrings even when whole-word matching was
        /// asked for. Example: with alpha beta gamma, a value holding alpha and gamma but not the
        /// phrase scores 66.67.
        /// </summary>
        private static double CalculateFallbackRating(string value, string fullSearchText, IReadOnlyList<string> tokens)
        {
            if (value.IndexOf(fullSearchText, StringComparison.OrdinalIgnoreCase) >= 0)
                return 100.0;

            double rating = 0;
            foreach (var token in tokens)
            {
                if (value.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0)
                    rating += 100.0 / tokens.Count;
            }

            return rating;
        }

        /// <summary>
        /// Gives null when no host is set or it has no logger factory; otherwise a new logger is
        /// created on each call.
        /// </summary>
        private static Microsoft.Extensions.Logging.ILogger? TryGetLogger()
        {
            if (!HostManager.IsHostSet())
                return null;

            return HostManager.GetService<Microsoft.Extensions.Logging.ILoggerFactory>()
                ?.CreateLogger(nameof(HtmlHelpClassicViewModel));
        }

        /// <summary>
        /// Logs nothing and raises nothing when no logger is available.
        /// </summary>
        private static void LogInformation(string message, params object[] args)
        {
            var logger = TryGetLogger();
            logger?.LogInformation(message, args);
        }
    }
