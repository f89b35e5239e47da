/*
 * Opens named views through AppCommands.ShowSimpleView, optionally with a model and optionally as
 * a dialog, and awaits the task that call returns.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Services
{
    public class SimpleViewService : ISimpleViewService
    {
        public async Task Show(SimpleViewEventArgs args)
        {
            ArgumentNullException.ThrowIfNull(args);
            // Null args throw before anything is shown; this overload passes no model.
            await Show(args.ViewName, args.IsDialog);
        }

        public async Task Show(string viewName, bool isDialog)
        {
            await AppCommands.ShowSimpleView(viewName, isDialog: isDialog);
        }

        public async Task Show<TModel>(string viewName, TModel model, bool isDialog)
        {
            await AppCommands.ShowSimpleView(viewName, model, isDialog);
        }
    }
}
