/*
 * Declares asynchronous view display by name, optionally with model, or args.
 */
namespace Obmerio.Core.Common;

public interface ISimpleViewService {
    Task Show(string viewName, bool isDialog);

    Task Show<TModel>(string viewName, TModel model, bool isDialog);

    Task Show(SimpleViewEventArgs args);
}
