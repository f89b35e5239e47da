/*
 * Declares an asynchronous handler for data actions raised by a sender.
 */
namespace Obmerio.Core.Data
{
    public interface IDataActionManager
    {
        Task OnDataChanged(object sender , DataActionEventArgs e);
    }
}
