/*
 * Contract for showing an RTF viewer described by RtfViewerEventArgs.
 */
namespace Obmerio.Wpf.Abstractions.Services;

public interface IRtfViewerService
{
    void Show(RtfViewerEventArgs args);
}
