/*
 * Declares one way to request RTF display, via RtfViewerEventArgs.
 */
namespace Obmerio.Core.Common;

public interface IRtfViewerService {
    void Show(RtfViewerEventArgs args);
}
