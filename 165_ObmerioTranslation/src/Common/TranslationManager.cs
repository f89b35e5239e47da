using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.Translation.Common;

/// <summary>
/// Translation Manager with:
/// - Local in-memory cache
/// - Async initialization
/// - Automatic reload on culture change
/// - Manual cache invalidation
/// </summary>
public class TranslationManager : ITranslationManager
{
    private ITranslationService dataService;

    // Cache control flags
    private bool _isCacheValid = false;
    private bool _cultureChangedSubscribed = false;
    private Task _initTask = null;
    private List<ITranslationItem> translations;
    public List<ITranslationItem> Translations
    {
        get => translations;
        set => translations = value;
    }

    /// <summary>
    /// Last time translations were successfully loaded from database
    /// </summary>
    public DateTime? LastLoadedAt { get; private set; }

    /// <summary>
    /// Indicates whether translations are loaded and cache is valid
    /// </summary>
    public bool IsInitialized => _isCacheValid && LastLoadedAt.HasValue;

    /// <summary>
    /// Manually invalidates the local cache.
    /// Next Init() call will reload from database.
    /// </summary>
    public void InvalidateCache()
    {
        _isCacheValid = false;
    }

    /// <summary>
    /// Loads all translations from database into memory cache
    /// </summary>
    public async Task OnLoadTranslations()
    {
        // async translations loading from database
        if (translations == null)
        { 
            translations = new List<ITranslationItem>();
        }
        // The same list instance is cleared and refilled, so a caller holding Translations sees it
        // empty until the await completes.
        translations.Clear();
        List<TranslationItem> items = await dataService.GetTranslationsAsync<TranslationItem>();
        
        translations.AddRange(items);

        LastLoadedAt = DateTime.UtcNow;
        // The cache only becomes valid after a load succeeds. If GetTranslationsAsync throws, the
        // flag stays false and the list stays empty.
        _isCacheValid = true;
    }

    /// <summary>
    /// Asynchronous initialization.
    /// Reuses the pending initialization task if one exists.
    /// </summary>
    public Task Init()
    {
        // If already initializing, return the existing task
        return _initTask ??= InitCoreAsync();
    }

    private async Task InitCoreAsync()
    {
        // Resolve services from HostManager
        if (dataService == null)
            dataService = HostManager.GetRequiredService<ITranslationService>();
        // Subscribe to culture changes only once
        if (!_cultureChangedSubscribed)
        {
            // GetService can return null. In that case there is no subscription, and the next
            // Init() call tries again.
            var cultureManager = HostManager.GetService<ICultureManager>();
            if (cultureManager != null)
            {
                cultureManager.Changed += OnCultureChanged;
                _cultureChangedSubscribed = true;
            }
        }

        // Load translations only if cache is not valid
        if (!_isCacheValid)
        {
            await OnLoadTranslations();
        }
    }

    /// <summary>
    /// Called automatically when culture changes (e.g. user selects new language)
    /// </summary>
    private async void OnCultureChanged(object sender, TextEventArgs e)
    {
        InvalidateCache();
        // Clearing the task makes the next Init() run InitCoreAsync again instead of returning the
        // finished task. That pass skips the load if the reload below has already made the cache
        // valid.
        _initTask = null; // Reset init task

        // Immediately reload for new culture
        if (dataService != null)
        {
            // This only runs when Init() has already resolved dataService. Before that, nothing
            // loads here and the next Init() does the load. Being async void, any exception from
            // the load goes unobserved by the caller.
            await OnLoadTranslations();
        }
    }
}
