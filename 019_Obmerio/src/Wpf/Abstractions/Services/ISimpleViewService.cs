/*
 * Shows a simple view by name, optionally with a typed model, either as a dialog or not.
 */
using System.Threading.Tasks;

namespace Obmerio.Wpf.Abstractions.Services;

public interface ISimpleViewService
{
    Task Show(string viewName, bool isDialog);
    Task Show<TModel>(string viewName, TModel model, bool isDialog);
    Task Show(SimpleViewEventArgs args);
}
