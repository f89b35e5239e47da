/*
 * Contract for an add-or-edit view model. It covers initialization, layout loading, dialog options
 * for create and edit, loading by id and dirty-state control. It also covers parameter passing
 * through ExpandoObject and events for save success and failure.
 */
using System.ComponentModel;
using System.Dynamic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.Core.ViewModels;

public interface IAddOrEditViewModel
{
    Task InitializeAsync();
    void SetIsDirty(bool isDirty = false);
    Task OnLoadLayout(object obj, string elName = null);

    event CancelEventHandler Closing;

    DialogOptions CreateDialogOptions { get; set; }
    DialogOptions EditDialogOptions { get; set; }

    void OnCreateViewModel();
    Task InvalidateModel();

    Task InitializeModelAsync();
    Task OnGet(object id);

    /// <summary>
    /// Save success reports the model as an IDto through ModelEventArgs.
    /// </summary>
    event ModelEventHandler SaveCompleted;
    event MessageEventHandler SaveFailed;
    void SetModelIsDirty(bool isDirty = false);
    void SetModelIsDirtyActive(bool isDirtyActive = false);
    void SetModelIdDefault();
    void OnNotify(string message, MessageTypes type);
    void SetModelParamaters(ExpandoObject parameters);
    void SetViewModelParameters(ExpandoObject parameters);
    ExpandoObject GetModelAsExpando();
}
