/*
 * Declares a list view model contract: dialog options, read-failure and closing events,
 * initialization, a dirty flag, layout loading and data reading.
 */
using Obmerio.Core.Common;
using System.ComponentModel;

namespace Obmerio.Core.ViewModels
{
    public interface IListOfViewModelBase
    {
        DialogOptions ListDialogOptions { get; set; }

        event MessageEventHandler? ReadDataFailed;
        event CancelEventHandler? Closing;

        Task InitializeAsync();
        void SetIsDirty(bool isDirty = false);
        Task OnLoadLayout(object obj, string? elName = null);
        Task OnReadData();
    }
}
