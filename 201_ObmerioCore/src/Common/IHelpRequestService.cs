/*
 * Shows the help described by a HelpRequestEventArgs: file, view, keyword and display type.
 */
namespace Obmerio.Core.Common;

public interface IHelpRequestService
{

    void Show(HelpRequestEventArgs args);
}
