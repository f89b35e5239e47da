/*
 * Resolves localized strings by key through a shared singleton. Lookup order: the translation
 * manager's runtime entries matched on key and culture name, then an optional app resource
 * manager, then the library's own resources, and finally the key itself. InitAsync must run first
 * to fetch the manager; until it does, or if it fails, only resources are used. Setting
 * CurrentCulture raises PropertyChanged so bound text refreshes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Obmerio.Core.Common;
using Obmerio.Primitives.Localization;

namespace Obmerio.Primitives.Helpers;

public class TranslationSource : INotifyPropertyChanged, ITranslationSource
{
    private ITranslationManager? translationManager;
    private static TranslationSource instance = new();
    public static TranslationSource Instance => instance;
    public ResourceManager? AppResManager { get; set; } = null;
    private readonly ResourceManager localResManager = Strings.ResourceManager;
    private CultureInfo? currentCulture = null;

    public TranslationSource()
    {
    }

    public string this[string key]
    {
        get
        {
            if (translationManager is not null && translationManager.Translations is not null)
            {
                // With no culture set, entries are matched against CurrentUICulture's name, e.g.
                // "fr-FR".
                var translationValue = translationManager.Translations.Find(t => t.TranslationKey == key && t.CultureName == (currentCulture != null ? currentCulture.Name : CultureInfo.CurrentUICulture.Name));
                if (translationValue is not null) return translationValue.TranslationValue;
            }

            // A null culture makes ResourceManager use CurrentUICulture.
            var strAppValue = AppResManager?.GetString(key, currentCulture);
            if (strAppValue is not null) return strAppValue;

            var strValue = localResManager.GetString(key, currentCulture);
            if (strValue is not null) return strValue;
            // Returning the key makes a missing entry visible instead of blank.
            return key;
        }
    }

    public string GetString(string key)
    {
        return this[key];
    }

    public async Task InitAsync()
    {
        try
        {
            translationManager = HostManager.GetRequiredService<ITranslationManager>();
        }
        catch (Exception)
        {
            // The failure is only logged, so lookups skip the manager.
            Debug.WriteLine("TranslationManager not found in HostManager.");
        }
    }

    public CultureInfo? CurrentCulture
    {
        get
        {
            return currentCulture;
        }
        set
        {
            if (currentCulture != value)
            {
                currentCulture = value;
                PropertyChangedEventHandler? changed = PropertyChanged;
                if (changed != null)
                {
                    // An empty property name signals that every binding, including the indexer,
                    // should re-read.
                    changed(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
