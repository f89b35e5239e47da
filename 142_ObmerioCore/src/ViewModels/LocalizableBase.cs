using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obmerio.Core.ViewModels;

public abstract class LocalizableBase : BindableBase
{
    /// <summary>
    /// Resolved from HostManager on every access rather than cached.
    /// </summary>
    protected IUserSettingsManager userSettingsManager
    {
        get
        {
            return HostManager.GetService<IUserSettingsManager>();
        }
    }

    public ITranslationSource L { get; protected set; }

    /// <summary>
    /// Record initialize edildi mi?
    /// </summary>
    public bool IsInitialized { get; protected set; } = false;

    /// <summary>
    /// The constructor resolves the translation source, so ITranslationSource must be registered
    /// before any derived view model is built.
    /// </summary>
    public LocalizableBase()
    {
        L = HostManager.GetRequiredService<ITranslationSource>();
    }

    protected string T(string key) => L[key];

    /// <summary>
    /// Only this base implementation sets IsInitialized, so an override that skips it leaves the
    /// flag false unless it sets the flag itself.
    /// </summary>
    public virtual Task InitializeAsync()
    {
        IsInitialized = true;
        return Task.CompletedTask;
    }
}
