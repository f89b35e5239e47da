/*
 * Caches the installed printer list and the default printer name, and raises change notifications
 * so bound views update. The data is read on a worker thread. RefreshAvailablePrintersAsync
 * throttles reloads to one per ten seconds unless forced. LoadAvailablePrintersAsync lets only one
 * load run at a time; an overlapping request returns at once instead of waiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.Services;

namespace Obmerio.Wpf.Services
{
    public class PrinterService : BindableBase, IPrinterService
    {
        private readonly SemaphoreSlim refreshPrintersLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// This starts at DateTime's default value, so the first unforced refresh always passes the
        /// ten-second check.
        /// </summary>
        private DateTime lastPrintersRefreshUtc;
        private IReadOnlyList<string> availablePrinters;
        private IReadOnlyList<PrinterListItem> availablePrinterItems;
        private string defaultPrinter;

        public IReadOnlyList<string> AvailablePrinters => availablePrinters;

        public IReadOnlyList<PrinterListItem> AvailablePrinterItems => availablePrinterItems;

        public string DefaultPrinter => defaultPrinter;

        public async Task RefreshAvailablePrintersAsync(bool force = false)
        {
            DateTime nowUtc = DateTime.UtcNow;
            if (!force && nowUtc - lastPrintersRefreshUtc < TimeSpan.FromSeconds(10))
            {
                return;
            }

            await LoadAvailablePrintersAsync();
        }

        public async Task LoadAvailablePrintersAsync()
        {
            // A zero timeout means an overlapping call returns immediately without loading, and
            // its caller sees the previous lists.
            if ( !await refreshPrintersLock.WaitAsync(0))
            {
                return;
            }

            try
            {
                (IReadOnlyList<PrinterListItem> PrinterItems, string DefaultPrinterName) printersInfo = await Task.Run(() => (PrinterUtils.GetAvailablePrinterItems(), PrinterUtils.GetDefaultPrinterName()));

                availablePrinterItems = printersInfo.PrinterItems ?? Array.Empty<PrinterListItem>();
                availablePrinters = availablePrinterItems.Select(p => p.Name).ToList();

                // The timestamp is set only after a load succeeds; if the printer query throws, it
                // stays unchanged and the next refresh tries again.
                lastPrintersRefreshUtc = DateTime.UtcNow;
                // With no system default and printers A and B, A is used. With no printers and no
                // default, the value becomes an empty string, never null.
                string fallbackDefault = !string.IsNullOrWhiteSpace(printersInfo.DefaultPrinterName)
                ? printersInfo.DefaultPrinterName
                : (availablePrinters.Count > 0 ? availablePrinters[0] : null);

                defaultPrinter = fallbackDefault ?? string.Empty;

                OnPropertyChanged(nameof(AvailablePrinters));
                OnPropertyChanged(nameof(AvailablePrinterItems));
                OnPropertyChanged(nameof(DefaultPrinter));
            }
            finally
            {
                refreshPrintersLock.Release();
            }
        }
    }
}
