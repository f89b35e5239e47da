/*
 * Contract for showing a spreadsheet viewer described by SpreadsheetViewerEventArgs.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public interface ISpreadsheetViewerService
{
    void Show(SpreadsheetViewerEventArgs args);
}
