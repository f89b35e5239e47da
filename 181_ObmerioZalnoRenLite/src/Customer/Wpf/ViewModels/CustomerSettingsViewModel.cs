/*
 * Edits customer settings stored in the user settings manager under "CustomerSettings", with
 * LoadFromSettings and SaveSettings moving the whole model in and out. InitializeAsync first
 * builds the account statement report menu from the "ReportTemplates" file group, then loads
 * printers, then runs base initialization.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels
{
    public class CustomerSettingsViewModel : SimpleViewModel<CustomerSettingsModel>, ISettingsViewModel
    {
        public IPrinterService PrinterService => HostManager.GetRequiredService<IPrinterService>();
        /// <summary>
        /// Starts empty and is replaced as a whole, never modified in place.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> accountStatementDocumentMenuItems;
        public CustomerSettingsViewModel()
        {
            Model = new CustomerSettingsModel();
            accountStatementDocumentMenuItems = [];
        }

        public override async Task InitializeAsync()
        {
            await LoadReportDocumentMenuItemsAsync();
            await PrinterService.LoadAvailablePrintersAsync();
            await base.InitializeAsync();
        }

        public void LoadFromSettings()
        {
            // A new default model is used when nothing is stored under the key.
            var settings = userSettingsManager.GetObject<CustomerSettingsModel>("CustomerSettings", new CustomerSettingsModel());
            // Replaces the Model reference rather than copying values into the existing one.
            Model = settings;
        }
        public void SaveSettings()
        {
            userSettingsManager.SetObject("CustomerSettings", Model);
        }
        public IReadOnlyList<SimpleMenuItem> AccountStatementReportDocumentMenuItems => accountStatementDocumentMenuItems;
        private async Task LoadReportDocumentMenuItemsAsync()
        {
            var fileGroup = await Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common.FileMetadataCache.GetGroupAsync("ReportTemplates");
            // Returning here keeps the previous menu list and raises no change notification.
            if (fileGroup == null)
            {
                OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
                return;
            }

            var files = await Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common.FileMetadataCache.GetFilesAsync(fileGroup.Id);
            // A file qualifies by starting with "AccountStatement" and ending with "_" plus the
            // culture name; with culture "en-US", the name must end in "_en-US". It must also be
            // active and in the same group. A null file list gives an empty menu.
            accountStatementDocumentMenuItems = AppCommands.PrepareMenuItems(files
                ?.Where(w =>
                w.FileName.StartsWith("AccountStatement") &&
                w.FileName.EndsWith("_" + ApplicationSettings.CultureName) &&
                w.FileGroupId == fileGroup.Id &&
                w.IsActive).Cast<Obmerio.Core.Common.IFileDto>().ToList() ?? []);
            // The property has no setter, so bindings are told explicitly that the list was
            // replaced.
            OnPropertyChanged(nameof(AccountStatementReportDocumentMenuItems));
        }
    }
}
