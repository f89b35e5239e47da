/*
 * Contract for loading and refreshing the available printers, which are exposed both as names and
 * as PrinterListItem entries; refresh takes an optional force flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Wpf.Abstractions.Services;

public interface IPrinterService
{
    Task LoadAvailablePrintersAsync();
    Task RefreshAvailablePrintersAsync(bool force = false);

    IReadOnlyList<string> AvailablePrinters { get; }
    IReadOnlyList<PrinterListItem> AvailablePrinterItems { get; }
}
