/*
 * Drives a CefSharp-hosted viewer for compiled HTML help (.chm) files. Setting ChmFilePath,
 * directly or through the open dialog, starts a load that opens an HtmlHelpDocument on a worker
 * thread, registers it under a fresh DocumentId and passes its index to the index view model.
 * Navigation turns a topic's local path into a browser address built from DocumentId, while
 * external URLs are assigned as they are. Search requests use the document's full-text search for
 * AND queries and otherwise fall back to a keyword match over the loaded index. A load version
 * counter, cancellation sources and a disposed flag stop superseded loads and searches from
 * publishing results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CefSharp;
using DevExpress.Mvvm;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.HtmlHelp.Wpf.Internal;
using Obmerio.Primitives.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using BindableBase = Obmerio.Core.ViewModels.BindableBase;

namespace Obmerio.HtmlHelp.Wpf.ViewModels;

/// <summary>
/// View model for the help window, backed by HtmlHelpOfficeModel. Most public properties read and
/// write that model and raise change notifications only when the value really changes.
/// </summary>
public sealed class HtmlHelpOfficeViewModel : SimpleViewModel<HtmlHelpOfficeModel>, IDisposable
{
    /// <summary>
    /// Key under which SetLanguage stores the chosen culture name when persisting.
    /// </summary>
    const string CultureNameSettingName = "CultureName";
    #region Fields

    /// <summary>
    /// The open document. It is set only after a load passes the version, disposal and cancellation
    /// checks, and CloseCurrentDocumentCore disposes and clears it.
    /// </summary>
    HtmlHelpDocument? _document;
    bool _disposed;
    /// <summary>
    /// Incremented by every LoadAsync call. A load whose captured value no longer matches once its
    /// document has opened was overtaken by a newer call and throws its result away.
    /// </summary>
    int _loadVersion;
    TOCItem rootTocItem;
    HtmlHelpOfficeTocItemViewModel selectedTocItem;
    /// <summary>
    /// Flat list shown in the table-of-contents panel. PrepareFlatTocItems refills this instance in
    /// place, so bindings keep the same collection.
    /// </summary>
    ObservableCollection<HtmlHelpOfficeTocItemViewModel> flatTocItems = new();
    /// <summary>
    /// Cancels the load started by the latest ChmFilePath change. Each change replaces it, and
    /// Dispose cancels it.
    /// </summary>
    CancellationTokenSource? _autoLoadCts;
    /// <summary>
    /// Cancels the running search when a new search request arrives, the file changes or the view
    /// model is disposed.
    /// </summary>
    CancellationTokenSource? _searchCts;
    /// <summary>
    /// True only while OnLoadAsync writes ChmFilePath. It stops the setter from starting a second
    /// load through OnChmFilePathChanged.
    /// </summary>
    bool _suppressAutoLoad;
    /// <summary>
    /// Words from the last search, at most 10, with operators removed. An empty array means there
    /// is nothing to highlight.
    /// </summary>
    string[] _highlightTerms = [];
    /// <summary>
    /// Set when a search hit is chosen and highlight terms exist. The next main-frame load end
    /// consumes it.
    /// </summary>
    bool _highlightPending;

    #endregion

    #region Constructors

    public HtmlHelpOfficeViewModel()
    {
        Model = new();
        SearchViewModel = new HtmlHelpOfficeSearchViewModel();
        // Hit selection and search requests come from the search view model into this class. Index
        // selection goes straight to NavigateToIndexTopic.
        SearchViewModel.HitSelected += SearchControl_HitSelected;
        SearchViewModel.SearchRequested += SearchControl_SearchRequested;
        IndexViewModel = new HtmlHelpClassicIndexViewModel();
        IndexViewModel.IndexSelected += (_, e) => NavigateToIndexTopic(e.Topic);

        OpenCommand = new AsyncCommand<string?>(OnOpenCommand);
        // These commands are bound to browser events (loading state, status message, load error,
        // frame load end) and to the view's Unloaded event.
        LoadingStateChangedCommand = new AsyncCommand<LoadingStateChangedEventArgs>(OnLoadingStateChangedCommand);
        StatusMessageCommand = new AsyncCommand<StatusMessageEventArgs>(OnStatusMessageCommand);
        LoadErrorCommand = new AsyncCommand<LoadErrorEventArgs>(OnLoadErrorCommand);
        UnloadedCommand = new AsyncCommand<RoutedEventArgs>(OnUnloadedCommand);
        FrameLoadEndCommand = new AsyncCommand<FrameLoadEndEventArgs>(OnFrameLoadEndCommand);
        DisplayTopicCommand = new AsyncCommand(OnDisplayTopicCommand);

        StatusText = GetText("HtmlHelp_StatusReady");
    }

    #endregion

    #region Properties

    public HtmlHelpOfficeSearchViewModel SearchViewModel { get; set; }
    public HtmlHelpClassicIndexViewModel IndexViewModel { get; set; }

    #endregion

    #region Initialize Methods

    /// <summary>
    /// The base class initializes first, then the search and index view models one after the other.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await SearchViewModel.InitializeAsync();
        await IndexViewModel.InitializeAsync();
    }

    #endregion

    #region Event Handlers

    async Task OnFrameLoadEndCommand(FrameLoadEndEventArgs e)
    {
        // Does nothing unless a search hit was just selected. Because the flag is consumed below,
        // ordinary page loads are never highlighted.
        if (_disposed || !_highlightPending)
            return;

        // Sub-frame loads are ignored and the pending flag stays set, so the highlight runs on the
        // top-level page once it finishes loading.
        if (e.Frame is null || !e.Frame.IsMain)
            return;

        if (_highlightTerms.Length == 0)
        {
            _highlightPending = false;
            return;
        }

        var script = HtmlHelpClassicViewModel.BuildHighlightScript(_highlightTerms);

        // The script runs without awaiting a result. The flag is cleared at once, so later loads
        // of the same or other pages are not highlighted again.
        e.Frame.ExecuteJavaScriptAsync(script);
        _highlightPending = false;
    }

    void SearchControl_HitSelected(object? sender, HtmlHelpClassicSearchHitSelectedEventArgs e)
    {
        if (_disposed || e?.Hit is null)
            return;

        // The flag must be set before navigating, because the navigation's frame-load event is
        // what reads it.
        _highlightPending = _highlightTerms.Length != 0;
        NavigateToSearchHit(e.Hit);
    }

    #endregion

    #region Content Methods

    /// <summary>
    /// Writes ChmFilePath while auto-load is suppressed, so the setter only records the path, and
    /// then loads explicitly with the caller's token.
    /// </summary>
    public async Task OnLoadAsync(string chmFilePath, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(chmFilePath);
        ThrowIfDisposed();

        // The finally block clears the flag even if a property-changed handler throws, so later
        // path changes still trigger loads.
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
    /// Event handler for search requests from the search view model. Each request cancels the
    /// previous search so that only the latest one publishes its results and status.
    /// </summary>
    async void SearchControl_SearchRequested(object? sender, HtmlHelpClassicSearchRequestedEventArgs e)
    {
        if (_disposed || e is null)
            return;

        // The terms come from the raw words and the pending highlight is reset, so a hit chosen
        // earlier does not highlight with the new terms.
        _highlightTerms = ExtractHighlightTerms(e.Words);
        _highlightPending = false;

        // The old source is cancelled before it is disposed, then replaced with a new one for this
        // search.
        _searchCts?.Cancel();
        _searchCts?.Dispose();
        _searchCts = new CancellationTokenSource();

        try
        {
            StatusText = GetText("HtmlHelp_StatusSearching");

            var hits = await SearchAsync(
                e.Words,
                e.PartialMatches,
                e.TitleOnly,
                e.Method,
                _searchCts.Token);

            SearchViewModel.SetResults(hits);
            // Fills the translated results template with the hit count, for example 7 hits gives
            // the template text with 7 in its placeholder.
            StatusText = string.Format(GetText("HtmlHelp_StatusReadyResults"), hits.Count);
        }
        catch (OperationCanceledException)
        {
            StatusText = GetText("HtmlHelp_StatusReady");
        }
        catch (InvalidOperationException ex)
        {
            StatusText = ex.Message;
        }
        catch (ArgumentException ex)
        {
            StatusText = ex.Message;
        }
    }
    /// <summary>
    /// Runs from the ChmFilePath setter. It clears search and highlight state, cancels any pending
    /// search and load, and then closes or loads the new file.
    /// </summary>
    async void OnChmFilePathChanged(string? chmFilePath)
    {
        if (_disposed || _suppressAutoLoad)
            return;
        // State from the previous file is cleared first, so no earlier search results or
        // highlights carry over to the new document.
        _highlightPending = false;
        _highlightTerms = [];
        _searchCts?.Cancel();
        _searchCts?.Dispose();
        _searchCts = null;
        _autoLoadCts?.Cancel();
        _autoLoadCts?.Dispose();
        _autoLoadCts = null;

        // An empty or whitespace path closes the current document instead of loading one.
        if (string.IsNullOrWhiteSpace(chmFilePath))
        {
            Close();
            return;
        }

        _autoLoadCts = new CancellationTokenSource();

        try
        {
            StatusText = GetText("HtmlHelp_StatusLoading");
            // OnLoadAsync sets ChmFilePath again, but the value is equal and auto-load is
            // suppressed, so this does not recurse.
            await OnLoadAsync(chmFilePath, _autoLoadCts.Token);
            StatusText = GetText("HtmlHelp_StatusReady");
        }
        catch (OperationCanceledException)
        {
        }
        catch (ArgumentException ex)
        {
            // Argument, I/O, access and security failures are written to debug output with the
            // path, and their message is shown in the status bar.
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
    /// Splits on spaces only, strips surrounding quotes, drops operators and duplicates ignoring
    /// case, and keeps the first 10. For example, "file open" AND Save save gives file, open, Save.
    /// Quoted phrases therefore become separate words.
    /// </summary>
    static string[] ExtractHighlightTerms(string? searchText)
    {
        if (string.IsNullOrWhiteSpace(searchText))
            return Array.Empty<string>();

        // Syntax words and search operators should not be highlighted
        var operators = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AND",
            "OR",
            "NEAR",
            "NOT"
        };

        return searchText
            .Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(token => token.Trim('"', '\''))
            .Where(token => !string.IsNullOrWhiteSpace(token))
            .Where(token => !operators.Contains(token))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Take(10)
            .ToArray();
    }
    #endregion

    #region Native Command Methods
    /// <summary>
    /// Unloading the view disposes this view model. The document is released, and later LoadAsync
    /// or SearchAsync calls throw ObjectDisposedException.
    /// </summary>
    async Task OnUnloadedCommand(RoutedEventArgs args)
    {
        ((IDisposable)this).Dispose();
    }

    async Task OnLoadErrorCommand(LoadErrorEventArgs e)
    {
        // Load errors are only written to debug output. StatusText is left unchanged.
        Debug.WriteLine($"[CefSharp][LoadError] {e.ErrorCode} url={e.FailedUrl} text={e.ErrorText} main={e.Frame?.IsMain}");
    }

    async Task OnStatusMessageCommand(StatusMessageEventArgs e)
    {
        // The browser's status message replaces StatusText, and null becomes an empty string.
        StatusText = e.Value ?? string.Empty;
    }

    async Task OnLoadingStateChangedCommand(LoadingStateChangedEventArgs e)
    {
        // Mirrors the browser's loading state and history availability, so back and forward
        // bindings follow the page.
        IsLoading = e.IsLoading;
        CanGoBack = e.CanGoBack;
        CanGoForward = e.CanGoForward;
    }
    #endregion

    #region Model Properties
    /// <summary>
    /// Browser address bound to the view. The ordinal equality check means assigning the current
    /// address raises no notification and does not navigate again.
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
    /// True while LoadAsync opens a document. Every exit path of LoadAsync resets it, as does
    /// CloseCurrentDocumentCore.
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
    /// Key under which the open document is registered with HtmlHelpDocumentRegistry and the first
    /// path segment of local navigation addresses. It is null when no document is open, which
    /// navigation and lookup methods treat as nothing loaded.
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
    public string StatusText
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
    /// Changing the path notifies bindings and then starts an automatic load or close. Assigning
    /// the same string again does nothing, so the current file is not reloaded.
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
            // OnChmFilePathChanged is async void, so the setter returns as soon as the load first
            // awaits.
            OnChmFilePathChanged(value);
        }
    }

    #endregion

    #region Commands

    public IAsyncCommand OpenCommand { get; }
    public IAsyncCommand ToggleSidebarCommand { get; }
    public IAsyncCommand LoadingStateChangedCommand { get; }
    public IAsyncCommand StatusMessageCommand { get; }
    public IAsyncCommand LoadErrorCommand { get; }
    public IAsyncCommand UnloadedCommand { get; }
    public IAsyncCommand FrameLoadEndCommand { get; }
    public IAsyncCommand DisplayTopicCommand { get; }

    #endregion

    #region Events

    /// <summary>
    /// Raised at the end of a successful LoadAsync, before IsBusy is cleared. Because LoadAsync
    /// awaits with ConfigureAwait(false), handlers may run off the UI thread.
    /// </summary>
    public event EventHandler? DocumentLoaded;

    /// <summary>
    /// Returns the translated text for the key from TranslationSource in its current culture.
    /// </summary>
    static string GetText(string key)
    => TranslationSource.Instance[key]!;

    async Task OnOpenCommand(string? arg)
    {
        var dialog = new OpenFileDialog
        {
            DefaultExt = ".chm",
            Filter = GetText("HtmlHelp_OpenDialogFilter")
        };

        var result = dialog.ShowDialog();

        // A cancelled dialog, or a file that no longer exists, leaves the current document open.
        if (result != true)
            return;

        if (string.IsNullOrWhiteSpace(dialog.FileName) ||
            !File.Exists(dialog.FileName))
        {
            return;
        }

        // Assigning the path starts the load through the property setter.
        ChmFilePath = dialog.FileName;
    }
    /// <summary>
    /// Maps "tr-TR" in any letter case to "tr-TR" and every other value, including null, to
    /// "en-US". For example, "de-DE" gives "en-US".
    /// </summary>
    static string GetSupportedCultureName(string? cultureName)
        => string.Equals(cultureName, "tr-TR", StringComparison.OrdinalIgnoreCase) ? "tr-TR" : "en-US";

    /// <summary>
    /// Applies the culture to the calling thread and to TranslationSource. When persist is true, it
    /// also stores the culture name through userSettingsManager.
    /// </summary>
    public void SetLanguage(string cultureName, bool persist = true)
    {
        var supportedCultureName = GetSupportedCultureName(cultureName);

        var culture = CultureInfo.GetCultureInfo(supportedCultureName);

        // Only the calling thread's culture changes here. Other threads keep their own.
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;

        TranslationSource.Instance.CurrentCulture = culture;

        if (persist)
            userSettingsManager.SetValue(CultureNameSettingName, supportedCultureName);
    }
    public async Task LoadAsync(string chmFilePath, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(chmFilePath);
        ThrowIfDisposed();

        // The version is captured before anything else, so a newer call made during the await
        // below can be detected afterwards.
        var loadVersion = Interlocked.Increment(ref _loadVersion);

        ThrowIfDisposed();

        // The previous document is closed before the new one opens. During the load, DocumentId is
        // null and navigation calls do nothing.
        CloseCurrentDocumentCore();
        IsBusy = true;

        HtmlHelpDocument? doc = null;

        try
        {
            // The document is built on the thread pool. The token only keeps the task from
            // starting, and cancellation after construction has begun is caught by the check
            // below.
            doc = await Task.Run(
                () => new HtmlHelpDocument(chmFilePath),
                cancellationToken)
                             .ConfigureAwait(false);
        }
        catch
        {
            doc?.Dispose();
            IsBusy = false;
            // IsBusy is reset and the exception goes to the caller. OnChmFilePathChanged then
            // reports it in the status bar.
            throw;
        }

        // Example: loads A (version 1) and B (version 2) overlap. When A finishes, _loadVersion is
        // 2, so A's document is disposed and only B's is published.
        if (_disposed || loadVersion != _loadVersion || cancellationToken.IsCancellationRequested)
        {
            doc.Dispose();
            IsBusy = false;
            return;
        }

        _document = doc;
        // Each load gets a fresh 32-digit hex id, so its navigation addresses differ from those of
        // any earlier document.
        DocumentId = Guid.NewGuid().ToString("N");
        HtmlHelpDocumentRegistry.Register(DocumentId, doc);

        // Keywords of both index types fill the index view model. SearchFromIndex also searches
        // these same items.
        IndexViewModel.SetIndexItems(doc.GetIndexItems(IndexType.Both));

        var startLocal = "";
        if (!string.IsNullOrWhiteSpace(startLocal))
            NavigateToLocal(startLocal);

        DocumentLoaded?.Invoke(this, EventArgs.Empty);
        IsBusy = false;
    }

    /// <summary>
    /// Returns null for an empty path or when no document is open. DocumentId and _document are set
    /// and cleared together.
    /// </summary>
    public TOCItem? SearchLocal(string? local)
    {
        if (string.IsNullOrWhiteSpace(local)) return null;
        if (DocumentId is null) return null;

        return _document!.SearchLocal(local);
    }
    public TOCItem? SearchLocalName(string? localName)
    {
        if (string.IsNullOrWhiteSpace(localName)) return null;
        if (DocumentId is null) return null;

        return _document!.SearchLocalName(localName);
    }

    /// <summary>
    /// The setter navigates to the item's page and rebuilds the flat list. It does this even when
    /// the value is unchanged, because SetProperty's result is not checked.
    /// </summary>
    public TOCItem? RootTocItem
    {
        get => rootTocItem;
        set
        {
            SetProperty(ref rootTocItem, value);
            if (rootTocItem is not null)
            {
                NavigateToLocal(rootTocItem.Local);
            }
            // Passing null clears the flat list.
            UpdateFlatTocItems(rootTocItem);
        }
    }

    /// <summary>
    /// Runs PrepareFlatTocItems on the dispatcher, because the bound ObservableCollection must
    /// change on its UI thread. Invoke blocks until the list is rebuilt.
    /// </summary>
    private void UpdateFlatTocItems(TOCItem rootTocItem)
    {
        var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

        if (dispatcher.CheckAccess())
        {
            PrepareFlatTocItems(rootTocItem);
        }
        else
        {
            dispatcher.Invoke(() => PrepareFlatTocItems(rootTocItem));
        }
    }
    public ObservableCollection<HtmlHelpOfficeTocItemViewModel> FlatTocItems
    {
        get => flatTocItems;
        private set => flatTocItems = value;
    }

    /// <summary>
    /// Builds at most three levels: the parent at level 0 when its local path is not external, the
    /// item at level 1 and its direct TOCItem children at level 2. Deeper descendants are left out.
    /// Example: choosing Chapter 2 under Manual, with sections 2.1 and 2.2, gives Manual, Chapter
    /// 2, 2.1, 2.2.
    /// </summary>
    public void PrepareFlatTocItems(TOCItem tocItem)
    {
        flatTocItems.Clear();

        if (tocItem is null)
            return;

        // Parent node
        if (tocItem.Parent is not null)
        {
            var text = tocItem.Parent.Local;
            if (!string.IsNullOrWhiteSpace(text))
                if (!HtmlHelpUrlHelper.IsExternalUrl(text))
                {
                    var tocItemResult = SearchLocal(text);
                    var tocRoot = new HtmlHelpOfficeTocItemViewModel(tocItemResult,0);
                    flatTocItems.Add(tocRoot);
                }
        }
        var rootTocItem = new HtmlHelpOfficeTocItemViewModel(tocItem,1);
        flatTocItems.Add(rootTocItem);

        if (tocItem.Children is not null)
        {
            foreach (var child in tocItem.Children)
            {
                if (child is not TOCItem childTocItem)
                    continue;

                var child2TocItem = new HtmlHelpOfficeTocItemViewModel(childTocItem, 2);

                flatTocItems.Add(child2TocItem);
            }
        }

        // Notifies bindings of the property as a whole after the refill, in addition to the
        // collection's own change events.
        OnPropertyChanged(nameof(FlatTocItems));
    }
    public void NavigateToDefault()
    {
        if (_document is null)
            return;

        // Takes the local path from the document's default topic URL. If none can be extracted,
        // nothing happens.
        var local = HtmlHelpUrlHelper.TryExtractLocalFromDefaultTopic(_document.DefaultTopicUrl);
        if (!string.IsNullOrWhiteSpace(local))
        {
            NavigateToLocal(local);
        }
    }

    public HtmlHelpOfficeTocItemViewModel SelectedTocItem
    {
        get => selectedTocItem;
        set => SetProperty(ref selectedTocItem, value);
    }

    /// <summary>
    /// Navigates to the selected entry and then makes its source the new root, which rebuilds the
    /// flat list around it. The root setter's second navigation changes nothing when it produces
    /// the same address.
    /// </summary>
    async Task OnDisplayTopicCommand()
    {
        var selectedEntry = SelectedTocItem;
        if (selectedEntry is null)
        {
            return;
        }
        NavigateToLocal(selectedEntry.Local);
        RootTocItem = selectedEntry.Source;
    }

    /// <summary>
    /// Does nothing when the path is empty or no document is open. Otherwise the normalized path is
    /// appended to a fixed local host prefix and DocumentId, and the result becomes Address.
    /// </summary>
    public void NavigateToLocal(string? local)
    {
        if (string.IsNullOrWhiteSpace(local))
            return;

        if (DocumentId is null)
            return;

        local = HtmlHelpUrlHelper.NormalizeLocalPath(local);

        var url = $"http://chm.local/{DocumentId}/{local}";

        LogInformation(
    "[CefSharp][CHM] Navigate Url={Url}",
     url);

        Address = url;
    }

    /// <summary>
    /// The topic's Local is preferred: an external Local is assigned directly, and a local one goes
    /// through NavigateToLocal. URL is used only when Local is empty.
    /// </summary>
    public void NavigateToIndexTopic(IndexTopic? topic)
    {
        if (topic is null)
            return;

        if (!string.IsNullOrWhiteSpace(topic.Local))
        {
            if (HtmlHelpUrlHelper.IsExternalUrl(topic.Local))
            {
                Address = topic.Local;
            }
            else
                NavigateToLocal(topic.Local);
            return;
        }

        if (!string.IsNullOrWhiteSpace(topic.URL))
            Address = topic.URL;
    }

    /// <summary>
    /// Returns an empty list, not an exception, when no document is open. Empty or whitespace words
    /// throw ArgumentException.
    /// </summary>
    public async Task<IReadOnlyList<HtmlHelpSearchHit>> SearchAsync(string words, bool partialMatches, bool titleOnly, HtmlHelpClassicSearchMethod method, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(words);
        ThrowIfDisposed();

        if (_document is null)
            return Array.Empty<HtmlHelpSearchHit>();

        // Documents without full-text search, and every method other than And, use the index. Or,
        // Not and Near are therefore only ever evaluated against index items.
        if (!_document.SupportsFullTextSearch || method != HtmlHelpClassicSearchMethod.And)
            return SearchFromIndex(words, partialMatches, titleOnly, method);

        return await Task.Run(() =>
        {
            // The token is checked once before the search starts. PerformSearch itself does not
            // receive it.
            cancellationToken.ThrowIfCancellationRequested();

            var search = _document.PerformSearch(words, partialMatches, titleOnly);

            // A null result or an empty view also falls back to the index, so an AND search with
            // no full-text hits can still return index matches.
            if (search is not { } view || view.DefaultView.Count <= 0)
                return SearchFromIndex(words, partialMatches, titleOnly, method);
            var results = new List<HtmlHelpSearchHit>(search.DefaultView.Count);

            // Rows are read through DefaultView, so its order is kept. Missing columns give empty
            // text and a rating of 0.
            for (var i = 0; i < search.DefaultView.Count; i++)
            {
                var row = search.DefaultView[i];
                if (row is null)
                    continue;

                results.Add(
                    new HtmlHelpSearchHit(
                        ReadRowValue(row, "Title"),
                        ReadRowValue(row, "URL"),
                        ReadRowValue(row, "Location"),
                        ReadRating(row, "Rating")));
            }

            return results;
        }, cancellationToken);
    }
    /// <summary>
    /// External URLs are assigned directly. Internal ones are normalized, and if normalization
    /// leaves nothing, the raw URL is assigned instead.
    /// </summary>
    public void NavigateToSearchHit(HtmlHelpSearchHit? hit)
    {
        if (hit is null || string.IsNullOrWhiteSpace(hit.URL))
            return;

        if (HtmlHelpUrlHelper.IsExternalUrl(hit.URL))
        {
            Address = hit.URL;
        }
        else
        {
            var local = HtmlHelpUrlHelper.NormalizeLocalPath(hit.URL);
            if (!string.IsNullOrWhiteSpace(local))
            {
                NavigateToLocal(local);
            }
            else
                Address = hit.URL;        }
    }

    /// <summary>
    /// Disposes the search and index view models and closes the document. It does not mark this
    /// view model disposed.
    /// </summary>
    public void Close()
    {
        if (_disposed)
            return;
        ((BindableBase)SearchViewModel).Dispose();
        ((BindableBase)IndexViewModel).Dispose();
        CloseCurrentDocumentCore();
    }

    public override void Dispose()
    {
        if (_disposed)
            return;

        CloseCurrentDocumentCore();

        // The flag is set before the cancellations below. A load that completes afterwards sees it
        // at its post-open check and disposes its document instead of publishing it.
        _disposed = true;

        _searchCts?.Cancel();
        _searchCts?.Dispose();
        _searchCts = null;

        _autoLoadCts?.Cancel();
        _autoLoadCts?.Dispose();
        _autoLoadCts = null;
    }
    /// <summary>
    /// Assigns external locals directly and sends local paths through NavigateToLocal. It does
    /// nothing when no document is open or the item has no local path.
    /// </summary>
    void UpdateAddressFromSelection(TOCItem? item)
    {
        if (item is null || DocumentId is null)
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
    /// Unregisters while the id is still known, then clears the id, empties the index, disposes the
    /// document and shows a blank page. With no document open, it only resets these values.
    /// </summary>
    private void CloseCurrentDocumentCore()
    {
        var documentId = DocumentId;
        if (documentId is not null)
            HtmlHelpDocumentRegistry.Unregister(documentId);

        DocumentId = null;
        IndexViewModel.SetIndexItems(Array.Empty<IndexItem>());
        _document?.Dispose();
        _document = null;
        // Loading "about:blank" clears the closed document's page from the browser.
        Address = "about:blank";
        IsBusy = false;
    }

    /// <summary>
    /// Returns the first result over the roots in order, using a depth-first search in which each
    /// node is checked before its children.
    /// </summary>
    private static string? FindFirstNavigableLocal(IReadOnlyList<TOCItem> tocItems)
    {
        foreach (var root in tocItems)
        {
            var result = FindFirstNavigableLocal(root);
            if (!string.IsNullOrWhiteSpace(result))
                return result;
        }

        return null;
    }

    /// <summary>
    /// Example: a root with an empty Local whose first child has "a.htm" returns "a.htm". External
    /// locals are skipped and the search continues into their children.
    /// </summary>
    private static string? FindFirstNavigableLocal(TOCItem tocItem)
    {
        if (!string.IsNullOrWhiteSpace(tocItem.Local) && !HtmlHelpUrlHelper.IsExternalUrl(tocItem.Local))
            return tocItem.Local;

        if (tocItem.Children is null)
            return null;

        foreach (var child in tocItem.Children)
        {
            if (child is TOCItem childItem)
            {
                var result = FindFirstNavigableLocal(childItem);
                if (!string.IsNullOrWhiteSpace(result))
                    return result;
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
    /// A missing column gives an empty string, and DBNull converts to an empty string through
    /// ToString.
    /// </summary>
    private static string ReadRowValue(DataRowView row, string columnName)
    {
        if (!row.Row.Table.Columns.Contains(columnName))
            return string.Empty;

        var value = row.Row[columnName];
        return value?.ToString() ?? string.Empty;
    }
    /// <summary>
    /// Tries the invariant culture, then the current culture, then falls back to 0.
    /// NumberStyles.Float has no thousands separator, so "12,5" fails the invariant parse but gives
    /// 12.5 under tr-TR.
    /// </summary>
    private static double ReadRating(DataRowView row, string columnName)
    {
        var raw = ReadRowValue(row, columnName);
        if (double.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out var invariantValue))
            return invariantValue;

        if (double.TryParse(raw, NumberStyles.Float, CultureInfo.CurrentCulture, out var currentValue))
            return currentValue;

        return 0d;
    }

    /// <summary>
    /// Checks every topic of every index item against the space-split tokens. When titleOnly is
    /// false, the keyword is appended to the title for matching. The first match per URL, ignoring
    /// case, wins, and results are ordered by rating (highest first), then by title.
    /// </summary>
    private IReadOnlyList<HtmlHelpSearchHit> SearchFromIndex(string words, bool partialMatches, bool titleOnly, HtmlHelpClassicSearchMethod method)
    {
        if (string.IsNullOrWhiteSpace(words) || IndexViewModel.IndexItems.Count <= 0)
            return Array.Empty<HtmlHelpSearchHit>();

        var tokens = words
            .Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(static token => token.Length > 0)
            .ToArray();

        if (tokens.Length == 0)
            return Array.Empty<HtmlHelpSearchHit>();

        var results = new List<HtmlHelpSearchHit>();
        var seenUrls = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var item in IndexViewModel.IndexItems)
        {
            if (item?.Topics is null || item.Topics.Count <= 0)
                continue;

            foreach (var topic in item.Topics.OfType<IndexTopic>())
            {
                if (topic is null)
                    continue;

                var title = topic.Title ?? item.KeyWord ?? string.Empty;
                var location = item.KeyWord ?? string.Empty;
                // A local path is preferred over a URL. Topics with neither are skipped.
                var url = topic.Local ?? topic.URL ?? string.Empty;

                if (string.IsNullOrWhiteSpace(url))
                    continue;

                var source = titleOnly ? title : $"{title} {location}";
                if (!MatchesSearchMethod(source, tokens, partialMatches, method))
                    continue;

                if (!seenUrls.Add(url))
                    continue;

                var rating = CalculateFallbackRating(source, words, tokens);

                results.Add(new HtmlHelpSearchHit(title, url, location, rating));
            }
        }

        return results
            .OrderByDescending(static hit => hit.Rating)
            .ThenBy(static hit => hit.Title, StringComparer.OrdinalIgnoreCase)
            .ToList();
    }
    /// <summary>
    /// And, and any other value not listed, falls through to requiring every token.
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

    private static bool MatchesAllTokens(
     string value,
     IReadOnlyList<string> tokens,
     bool partialMatches)
    {
        foreach (var token in tokens)
        {
            if (!MatchesToken(value, token, partialMatches))
                return false;
        }

        return true;
    }

    private static bool MatchesAnyToken(
        string value,
        IReadOnlyList<string> tokens,
        bool partialMatches)
    {
        foreach (var token in tokens)
        {
            if (MatchesToken(value, token, partialMatches))
                return true;
        }

        return false;
    }

    /// <summary>
    /// True only when no token appears, so a NOT search for "x y" returns entries that mention
    /// neither word.
    /// </summary>
    private static bool MatchesNotTokens(
        string value,
        IReadOnlyList<string> tokens,
        bool partialMatches)
    {
        foreach (var token in tokens)
        {
            if (MatchesToken(value, token, partialMatches))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Each neighbouring pair of tokens must be found, with their first occurrences at most 20
    /// apart. In partial mode that distance counts characters; in whole-word mode it counts words.
    /// </summary>
    private static bool MatchesNearTokens(
        string value,
        IReadOnlyList<string> tokens,
        bool partialMatches)
    {
        if (tokens.Count <= 1)
            return MatchesAllTokens(value, tokens, partialMatches);

        const int distance = 20;

        for (var i = 0; i < tokens.Count - 1; i++)
        {
            var first = tokens[i];
            var second = tokens[i + 1];

            var firstIndex = IndexOfToken(value, first, partialMatches);
            var secondIndex = IndexOfToken(value, second, partialMatches);

            if (firstIndex < 0 || secondIndex < 0)
                return false;

            if (Math.Abs(firstIndex - secondIndex) > distance)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Partial mode matches substrings, ignoring case. Otherwise the value is split on spaces,
    /// punctuation and brackets and whole words are compared. For example, "File-Open" matches
    /// "open", but "Opening" does not.
    /// </summary>
    private static bool MatchesToken(string value, string token, bool partialMatches)
    {
        if (partialMatches)
            return value.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0;

        var words = value.Split(
            new[] { ' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}' },
            StringSplitOptions.RemoveEmptyEntries);

        return words.Any(word => string.Equals(word, token, StringComparison.OrdinalIgnoreCase));
    }

    private static int IndexOfToken(string value, string token, bool partialMatches)
    {
        if (partialMatches)
            return value.IndexOf(token, StringComparison.OrdinalIgnoreCase);

        var words = value.Split(
            new[] { ' ', '\t', '\r', '\n', ',', '.', ';', ':', '-', '_', '/', '\\', '(', ')', '[', ']', '{', '}' },
            StringSplitOptions.RemoveEmptyEntries);

        for (var i = 0; i < words.Length; i++)
        {
            if (string.Equals(words[i], token, StringComparison.OrdinalIgnoreCase))
                return i;
        }

        return -1;
    }

    /// <summary>
    /// Returns 100 when the whole search text appears as a substring. Otherwise each token that
    /// appears adds an equal share. Example: "open file" against "Open dialog" scores 50, and the
    /// substring test is used regardless of partialMatches.
    /// </summary>
    private static double CalculateFallbackRating(string value, string fullSearchText, IReadOnlyList<string> tokens)
    {
        if (value.IndexOf(fullSearchText, StringComparison.OrdinalIgnoreCase) >= 0)
            return 100d;

        var score = 0d;

        foreach (var token in tokens)
        {
            if (value.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0)
                score += 100d / tokens.Count;
        }

        return score;
    }

    /// <summary>
    /// Returns null when no host is set or no logger factory is registered, so LogInformation
    /// silently does nothing.
    /// </summary>
    private static ILogger? TryGetLogger()
    {
        if (!HostManager.IsHostSet())
            return null;

        return HostManager.GetService<ILoggerFactory>()
                          ?.CreateLogger(nameof(HtmlHelpClassicViewModel));
    }

    private static void LogInformation(string message, params object[] args)
    {
        var logger = TryGetLogger();
        if (logger is null)
            return;

        logger.LogInformation(message, args);
    }
    internal static string BuildHighlightScript(IReadOnlyList<string> terms)
    {
        var payload = System.Text.Json.JsonSerializer.Serialize(terms);

        // The JSON-serialized terms are embedded as an array literal. The script first unwraps
        // earlier highlight spans, then sorts terms longest first so "opener" beats "open", and
        // escapes regex characters. Text nodes are collected before any are replaced, so the
        // walker is not disturbed. lastIndex is reset after test because the global regex advances
        // it. Each match is wrapped in a marked span, and the first span is scrolled to the
        // centre.
        return $$"""
        (() => {
            const terms = {{payload}};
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
        })();
        """;
    }
    #endregion
}
