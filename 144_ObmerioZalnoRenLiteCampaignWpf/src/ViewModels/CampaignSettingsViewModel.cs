/*
 * Settings view model for the campaign module whose only behavior is a command that asks the
 * shared app commands to show the list view named ListOfCampaignStandard. Initialization, loading
 * and saving settings all complete at once and hold no state.
 */
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
    public class CampaignSettingsViewModel : SimpleViewModel, ISettingsViewModel
    {
        public DevExpress.Mvvm.IAsyncCommand OpenStandardListCommand { get; }

        public CampaignSettingsViewModel()
        {
            OpenStandardListCommand = new DevExpress.Mvvm.AsyncCommand(OnOpenStandardListCommand);
        }

        public override Task InitializeAsync() => Task.CompletedTask;

        public void LoadFromSettings() { }

        public void SaveSettings() { }

        private Task OnOpenStandardListCommand() =>
            AppCommands.ShowListView("ListOfCampaignStandard");
    }
