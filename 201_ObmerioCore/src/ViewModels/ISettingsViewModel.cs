/*
 * Contract for a view model that loads from settings, saves them, and initializes asynchronously.
 */
using JetBrains.Annotations;
using System.Threading.Tasks;

namespace Obmerio.Core.ViewModels
{
    
    [PublicAPI]
    public interface ISettingsViewModel
    {
        void LoadFromSettings();
        void SaveSettings();
        Task InitializeAsync();
    }
}
