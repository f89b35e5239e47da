/*
 * Serves localized strings by key through a shared instance. The indexer tries the translation
 * manager obtained by InitAsync, then L, then the local resource manager, and returns the key
 * itself if none has it. Setting CurrentCulture notifies bindings so they look up their strings
 * again.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading.Tasks;
using Obmerio.Core.Common;

namespace Obmerio.Wpf.Primitives.Helpers;

public class TranslationSource : INotifyPropertyChanged, ITranslationSource
{
    private static TranslationSource instance = new TranslationSource();
    private ITranslationManager translationManager;

    public static TranslationSource Instance
    {
        get => instance;
    }
    
    private readonly ResourceManager localResManager =
        Obmerio.Wpf.Primitives.Localization.Strings.ResourceManager;
    
    private CultureInfo currentCulture = null;
    
    public TranslationSource()
    {}

    public string this[string key]
    {
        // Translations from the translation manager take precedence over local ones
        get
        {
            if (this.translationManager != null && translationManager.Translations != null)
            {
                // Matches on key and on the name of CurrentCulture, or of the thread's UI culture
                // when it is null; the first match wins.
                var translation = translationManager.Translations.Find(t => t.TranslationKey == key && t.CultureName == (currentCulture != null ? currentCulture.Name : CultureInfo.CurrentUICulture.Name));
                if (translation != null)
                    return translation.TranslationValue;
            }
            
            var resource = L.GetString(key);
            if (resource != null)
                return resource;

            // With currentCulture null, ResourceManager falls back to the current UI culture.
            var manualResource = localResManager.GetString(key, currentCulture);

            if (manualResource != null)
                return manualResource;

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
            // If resolution throws, translationManager stays null and lookups use only local
            // sources.
            translationManager = HostManager.GetRequiredService<ITranslationManager>();
        }
        catch (Exception)
        {
            System.Diagnostics.Debug.WriteLine("TranslationManager not found in HostManager.");
        }
    }

    public CultureInfo CurrentCulture
    {
        get { return currentCulture; }
        set
        {
            if (currentCulture != value)
            {
                currentCulture = value;
                // An empty property name tells WPF that every property changed, which refreshes
                // indexer bindings.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
    }
    
    public event PropertyChangedEventHandler PropertyChanged;
}
