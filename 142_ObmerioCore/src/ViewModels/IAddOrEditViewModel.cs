/*
 * Declares the contract for a create-or-edit dialog view model. It covers dialog options for each
 * mode, closing and save events, model setup and loading by id, dirty-state control, layouts,
 * notifications, and parameters passed in and out as ExpandoObject.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.ComponentModel;
using System.Dynamic;
using System.Threading.Tasks;

namespace Obmerio.Core.ViewModels
{
    public interface IAddOrEditViewModel
    {
        DialogOptions CreateDialogOptions { get; set; }
        DialogOptions EditDialogOptions { get; set; }

        event CancelEventHandler? Closing;
        event EntityEventHandler? SaveCompleted;
        event MessageEventHandler? SaveFailed;

        void OnCreateViewModel();
        Task InvalidateModel();
        Task InitializeModelAsync();
        Task InitializeAsync();
        void SetIsDirty(bool isDirty = false);
        void SetModelIsDirty(bool isDirty = false);
        void SetModelIsDirtyActive(bool isDirtyActive = false);
        void SetModelIdDefault();
        /// <summary>
        /// Takes the id as object, so the key type is not fixed by this contract.
        /// </summary>
        Task OnGet(object id);
        Task OnLoadLayout(object obj, string? elName = null);
        void OnNotify(string message, MessageTypes type);
        void SetModelParamaters(ExpandoObject parameters);
        void SetViewModelParameters(ExpandoObject parameters);
        ExpandoObject GetModelAsExpando();
    }
}
