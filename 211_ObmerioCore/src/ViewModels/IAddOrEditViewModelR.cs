/*
 * Mirrors IAddOrEditViewModel member for member, covering initialization, dialog options, loading
 * by id, dirty state and ExpandoObject parameters. The only difference is the type of the save
 * completion event.
 */
using System.Dynamic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.Core.ViewModels;

public interface IAddOrEditViewModelR
{
    Task InitializeAsync();
    void SetIsDirty(bool isDirty = false);
    Task OnLoadLayout(object obj, string elName = null);

    event System.ComponentModel.CancelEventHandler Closing;

    DialogOptions CreateDialogOptions { get; set; }
    DialogOptions EditDialogOptions { get; set; }

    void OnCreateViewModel();
    Task InvalidateModel();

    Task InitializeModelAsync();
    Task OnGet(object id);
    /// <summary>
    /// Save success reports an IEntity through EntityEventArgs, where the other contract reports an
    /// IDto model.
    /// </summary>
    event EntityEventHandler SaveCompleted;
    event MessageEventHandler SaveFailed;
    void SetModelIsDirty(bool isDirty = false);
    void SetModelIsDirtyActive(bool isDirtyActive = false);
    void SetModelIdDefault();
    void OnNotify(string message, MessageTypes type);
    void SetModelParamaters(ExpandoObject parameters);
    void SetViewModelParameters(ExpandoObject parameters);
    ExpandoObject GetModelAsExpando();
}
