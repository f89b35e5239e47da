/*
 * Declares a service that shows help from HelpRequestEventArgs.
 */
namespace Obmerio.Core.Common
{
    public interface IHelpRequestService
    {
        void Show(HelpRequestEventArgs args);
    }
}
