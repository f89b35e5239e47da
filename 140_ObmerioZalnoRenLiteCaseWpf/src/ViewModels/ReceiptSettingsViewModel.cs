/*
 * View model for receipt settings that stores ReceiptSettingsModel in user settings under the
 * "ReceiptSettings" key and offers active receipt report templates and available printers.
 * InitializeAsync loads the template menu items first, then the printers, and only then runs base
 * initialization. LoadFromSettings replaces Model with the stored object, or a new default if none
 * is stored, and SaveSettings writes Model back.
 */
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.Core.Common;


namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public class ReceiptSettingsViewModel : SimpleViewModel<ReceiptSettingsModel>, ISettingsViewModel
    {
        public IPrinterService PrinterService => HostManager.GetRequiredService<IPrinterService>();
        /// <summary>
        /// Starts empty, so the exposed list is never null before loading.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> receiptReportDocumentMenuItems;

        public ReceiptSettingsViewModel()
        {
            Model = new ReceiptSettingsModel();
            receiptReportDocumentMenuItems = [];
        }

        public override async Task InitializeAsync()
        {
            await LoadReportDocumentMenuItemsAsync();
            await PrinterService.LoadAvailablePrintersAsync();

                
            await base.InitializeAsync();
        }

        public void LoadFromSettings()
        {
            var settings = userSettingsManager.GetObject<ReceiptSettingsModel>("ReceiptSettings", new ReceiptSettingsModel());
            Model = settings;
        }

        public void SaveSettings()
        {
            userSettingsManager.SetObject<ReceiptSettingsModel>("ReceiptSettings", Model);
        }

        
        public IReadOnlyList<SimpleMenuItem> ReceiptReportDocumentMenuItems => receiptReportDocumentMenuItems;

        private async Task LoadReportDocumentMenuItemsAsync()
        {
            var group = await FileMetadataCache.GetGroupAsync("ReportTemplates");

            // Without the ReportTemplates group the user gets an error and the list keeps its
            // previous contents.
            if (group == null)
            {
                OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
                return;
            }

            var files = await FileMetadataCache.GetFilesAsync(group.Id);
            // Only active files whose names begin with "Receipt" become items, keyed by file name
            // and labelled by file title; an active "ReceiptA4" qualifies, while an inactive one
            // or "InvoiceA4" does not.
            receiptReportDocumentMenuItems = files
                .Where(file => file.FileName.StartsWith("Receipt") && file.IsActive)
                .Select(file => new SimpleMenuItem()
                {
                    Key = file.FileName,
                    Header = file.FileTitle
                })
                .ToList();

            // The list is replaced rather than changed in place, so bindings need this
            // notification to refresh.
            OnPropertyChanged(nameof(ReceiptReportDocumentMenuItems));
        }
        
    }
