/*
 * Declares asynchronous navigation by name to list, simple and add-or-edit views, each returning a
 * bool.
 */
using System.Threading.Tasks;

namespace Obmerio.Generic.Ai.Wpf.Navigation
{
    public interface IAiUiNavigator
    {
        Task<bool> TryOpenListViewAsync(string viewName);
        Task<bool> TryOpenSimpleViewAsync(string viewName);
        Task<bool> TryOpenAddOrEditAsync(string viewName, string mode, System.Guid? id = null, object? args = null);
    }
}
