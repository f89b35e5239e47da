using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

/// <summary>
/// A translation source that raises property change notifications.
/// </summary>
public interface ITranslationSource
{
    /// <summary>
    /// The indexer returns a non-nullable string, so missing keys must still yield text.
    /// </summary>
    string this[string key] { get; }
    string GetString(string key);
    CultureInfo CurrentCulture { get; set; }
    /// <summary>
    /// Bindings refresh through this event when CurrentCulture changes.
    /// </summary>
    event PropertyChangedEventHandler? PropertyChanged;
    Task InitAsync();
}
