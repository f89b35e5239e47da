/*
 * Declares a culture-aware string lookup by key, through both an indexer and a method, with change
 * notification and async setup.
 */
using System.ComponentModel;
using System.Globalization;

namespace Obmerio.Core.Common
{
    public interface ITranslationSource
    {
        string this[string key] { get; }
        string GetString(string key);
        CultureInfo CurrentCulture { get; set; }

        event PropertyChangedEventHandler PropertyChanged;

        Task InitAsync();
    }
}
