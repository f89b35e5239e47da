/*
 * Adds localization and shared caches to bindable view models. The constructor resolves
 * ITranslationSource from HostManager and takes the DynamicCache and VariablesCache instances, so
 * construction fails if HostManager can't supply ITranslationSource. T looks up a translated
 * string by key. userSettingsManager and ApplicationSettings are resolved again on every access
 * rather than stored.
 */
using System.Threading.Tasks;
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    public abstract class LocalizableBase : BindableBase
    {
        protected IUserSettingsManager userSettingsManager
        {
            get
            {
                return HostManager.GetService<IUserSettingsManager>();
            }
        }

        public IApplicationSettings ApplicationSettings
        {
            get
            {
                return HostManager.GetRequiredService<IApplicationSettings>();
            }
        }

        public DynamicCache DataCache { get; protected set; }
        public VariablesCache VariablesCache { get; protected set; }

        public ITranslationSource L { get; protected set; }

        public bool IsInitialized { get; protected set; } = false;

        public LocalizableBase()
        {
            L = HostManager.GetRequiredService<ITranslationSource>();
            DataCache = DynamicCache.Instance;
            VariablesCache = VariablesCache.Instance;
        }


        protected string T(string key)
        {
            return L[key];
        }

        /// <summary>
        /// IsInitialized becomes true only when this base method runs, so an override that doesn't
        /// call it leaves the flag false.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            IsInitialized = true;
        }
    }
}
