/*
 * Keeps retail settings in a model and moves them to and from user settings under the
 * "RetailSettings" key, where loading replaces the whole model and saving writes it back.
 */
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.ViewModels
{
    public class RetailSettingsViewModel : SimpleViewModel<RetailSettingsModel>, ISettingsViewModel
    {
        public RetailSettingsViewModel()
        {
            // Starts with a default model, so Model is set even if no load happens.
            Model = new RetailSettingsModel();
        }

        public void LoadFromSettings()
        {
            var settings = userSettingsManager.GetObject("RetailSettings", new RetailSettingsModel());
            Model = settings;
        }

        public void SaveSettings()
        {
            // Uses the same key as LoadFromSettings, so the next load reads this model.
            userSettingsManager.SetObject("RetailSettings", Model);
        }
    }
}
