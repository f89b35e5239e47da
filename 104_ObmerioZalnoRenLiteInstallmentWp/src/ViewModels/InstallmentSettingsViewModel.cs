/*
 * Manages the installment user settings stored under the "InstallmentSettings" key and the lists
 * of report templates that can be chosen for plans, receipts and promissory notes. InitializeAsync
 * reads the "ReportTemplates" file group, builds the plan and receipt lists from fixed name
 * prefixes, then builds the promissory note list and loads printers. The promissory note list
 * depends on the model's print style and is rebuilt when that property changes and after
 * LoadFromSettings replaces the model. Each rebuild also makes sure the default promissory note
 * document name points at an item in the new list.
 */
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.Wpf.ViewModels;
using System.Collections.Generic;
using Obmerio.Core.Common;
using System.ComponentModel;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class InstallmentSettingsViewModel : SimpleViewModel<InstallmentSettingsModel>, ISettingsViewModel
    {
        /// <summary>
        /// Null until the template group is found. While it is null, promissory note rebuilds do
        /// nothing.
        /// </summary>
        private Guid? reportTemplatesFileGroupId;
        private IReadOnlyList<SimpleMenuItem> installmentPlanDocumentMenuItems;
        private IReadOnlyList<SimpleMenuItem> installmentReceiptDocumentMenuItems;
        private IReadOnlyList<SimpleMenuItem> installmentPromissoryNoteDocumentMenuItems;

        public IPrinterService PrinterService => HostManager.GetRequiredService<IPrinterService>();

        public InstallmentSettingsViewModel()
        {
            Model = new InstallmentSettingsModel();
            // Start as empty lists so bindings see an empty list, not null, before loading
            // finishes.
            installmentPlanDocumentMenuItems = [];
            installmentReceiptDocumentMenuItems = [];
            installmentPromissoryNoteDocumentMenuItems = [];
            SubscribeModel(Model);
        }

        public override async Task InitializeAsync()
        {
            // Runs before the other steps because it sets reportTemplatesFileGroupId, which the
            // promissory note list needs.
            await LoadReportDocumentMenuItemsAsync();
            await PrinterService.LoadAvailablePrintersAsync();
            await base.InitializeAsync();
        }

        public void LoadFromSettings()
        {
            var settings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());
            // The old model is detached before it is replaced, so it no longer triggers rebuilds
            // and the handler is attached only once.
            UnsubscribeModel(Model);
            Model = settings;
            SubscribeModel(Model);
            // Not awaited: the method returns before the promissory note list and default name are
            // refreshed for the new model.
            _ = LoadPromissoryNoteDocumentMenuItemsAsync();
        }

        public void SaveSettings()
        {
            this.userSettingsManager.SetObject<InstallmentSettingsModel>("InstallmentSettings", Model);
        }

        public IReadOnlyList<SimpleMenuItem> InstallmentPlanReportDocumentMenuItems => installmentPlanDocumentMenuItems;

        public IReadOnlyList<SimpleMenuItem> InstallmentReceiptReportDocumentMenuItems => installmentReceiptDocumentMenuItems;

        public IReadOnlyList<SimpleMenuItem> InstallmentPromissoryNoteDocumentMenuItems => installmentPromissoryNoteDocumentMenuItems;

        private void SubscribeModel(InstallmentSettingsModel? model)
        {
            if (model != null)
            {
                model.PropertyChanged += Model_PropertyChanged;
            }
        }

        private void UnsubscribeModel(InstallmentSettingsModel? model)
        {
            if (model != null)
            {
                model.PropertyChanged -= Model_PropertyChanged;
            }
        }

        /// <summary>
        /// Reacts only to print-style changes; all other property changes are ignored.
        /// </summary>
        private async void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(InstallmentSettingsModel.InstallmentPromissoryNotePrintStyle))
            {
                await LoadPromissoryNoteDocumentMenuItemsAsync();
            }
        }

        private string GetPromissoryNoteReportDocumentPrefix()
        {
            // Case-insensitive: "freeform" picks the free-form prefix; any other value, including
            // null, picks the plain one. Because matching uses StartsWith, the plain prefix also
            // matches names that begin with the free-form prefix.
            return string.Equals(Model?.InstallmentPromissoryNotePrintStyle, "FreeForm", StringComparison.OrdinalIgnoreCase)
                ? "InstallmentPromissoryNoteFreeForm"
                : "InstallmentPromissoryNote";
        }

        private async Task LoadReportDocumentMenuItemsAsync()
        {
            var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
            if (fileGroup == null)
            {
                // Returns with the group id still null and all lists left as they were.
                OnNotify(L["ReportTemplate_NotFound"], Obmerio.Core.Common.MessageTypes.Warning);
                return;
            }

            reportTemplatesFileGroupId = fileGroup.Id;
            var files = await FileMetadataCache.GetFilesAsync(fileGroup.Id);

            installmentPlanDocumentMenuItems = PrepareMenuItems(files, "InstallmentPlan", fileGroup.Id);
            installmentReceiptDocumentMenuItems = PrepareMenuItems(files, "InstallmentReceipt", fileGroup.Id);

            // The lists are plain fields, so change notifications are raised by hand for bindings
            // to update.
            OnPropertyChanged(nameof(InstallmentPlanReportDocumentMenuItems));
            OnPropertyChanged(nameof(InstallmentReceiptReportDocumentMenuItems));

            await LoadPromissoryNoteDocumentMenuItemsAsync();
        }

        private async Task LoadPromissoryNoteDocumentMenuItemsAsync()
        {
            if (reportTemplatesFileGroupId == null)
                return;

            var files = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroupId.Value);
            installmentPromissoryNoteDocumentMenuItems = PrepareMenuItems(files, GetPromissoryNoteReportDocumentPrefix(), reportTemplatesFileGroupId.Value);
            OnPropertyChanged(nameof(InstallmentPromissoryNoteDocumentMenuItems));

            // For example, a saved name "A" that is missing from the new list is replaced by the
            // first item's key. If the list is empty it becomes null, and a blank name likewise
            // takes the first key.
            if (!string.IsNullOrWhiteSpace(Model?.DefaultInstallmentPromissoryNoteDocumentName))
            {
                if (installmentPromissoryNoteDocumentMenuItems?.FirstOrDefault(w => w.Key == Model.DefaultInstallmentPromissoryNoteDocumentName) == null)
                {
                    Model!.DefaultInstallmentPromissoryNoteDocumentName = installmentPromissoryNoteDocumentMenuItems?.FirstOrDefault()?.Key;
                }
            }
            else
            {
                Model!.DefaultInstallmentPromissoryNoteDocumentName = installmentPromissoryNoteDocumentMenuItems?.FirstOrDefault()?.Key;
            }
        }

        private IReadOnlyList<SimpleMenuItem> PrepareMenuItems(IEnumerable<IFileDto>? files, string prefix, Guid fileGroupId)
        {
            // Keeps active files in the given group whose name starts with the prefix and ends
            // with "_" plus the culture name. With culture "tr-TR", "InstallmentReceiptA4_tr-TR"
            // passes and "InstallmentReceiptA4_en-US" does not. Null files give an empty list.
            return Obmerio.Wpf.Helpers.AppCommands.PrepareMenuItems(files?.Cast<IFileDto>()
                                        .Where(w => w.FileName.StartsWith(prefix) &&
                                                    w.FileName.EndsWith("_" + ApplicationSettings.CultureName) &&
                                                    w.FileGroupId == fileGroupId &&
                                                    w.IsActive == true)
                                        .ToList() ?? []);
        }
    }
}
