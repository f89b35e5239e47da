/*
 * Connects grid and toolbar actions to an app service for creating, editing, duplicating and
 * deleting records, including inline row adds, saves and deletes. Toolbar commands open separate
 * views through AppCommands. They pass the selected record's Id, plus callbacks that reload the
 * list and then move grid focus to the saved row. Inline grid edits go straight to the service,
 * which adds or updates the row depending on its runtime type. Page reads go through
 * GetItemsAsync, which the constructor installs as ReadDataMethod. Each successful write shows a
 * localized success notice and reloads the list.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Wpf.Helpers;
using System.Dynamic;
using Obmerio.Core.Dtos;
using Obmerio.Core.Data;

namespace Obmerio.Wpf.ViewModels;

/// <summary>
/// The three DTO types need parameterless constructors so new rows can be built with new(), and the
/// service must be declared over the same key and DTO types.
/// </summary>
public abstract class
    ListOfViewModel<TKey, TCreateModel, TUpdateModel, TListModel, TService> :
    ListOfCrudViewModelBaseX<TKey, TListModel, TService>
    where TCreateModel : ValidatableDto<TKey>, new()
    where TUpdateModel : ValidatableDto<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IAppService<TCreateModel, TUpdateModel, TListModel, TKey>
{
    public IAsyncCommand Create { get; }
    public IAsyncCommand Edit { get; }
    public IAsyncCommand Delete { get; }
    public IAsyncCommand Duplicate { get; }
    /// <summary>
    /// These four commands take DevExpress grid event args: row validation, row deletion
    /// validation, new-row initialization and new-row adding.
    /// </summary>
    public AsyncCommand<RowValidationArgs> UpdateSelected { get; }
    public AsyncCommand<ValidateRowDeletionArgs> DeleteSelected { get; }
    public AsyncCommand<InitNewRowArgs> InitNewRowCommand { get; }
    public AsyncCommand<NewRowArgs> AddingNewRowCommand { get; }


#pragma warning disable

    [Obsolete("Use AddOrEditName property instead.")]
    protected string AddOrEditName = null;

    /// <summary>
    /// These names are passed to AppCommands to choose which view opens for each action. They stay
    /// null unless a derived class assigns them.
    /// </summary>
    protected string EditViewName = null;
    protected string AddViewName = null;
    protected string DuplicateViewName = null;
#pragma warning restore

    public ListOfViewModel(TService dataService) : base(dataService)
    {
        // Each toolbar command can execute only when both its Allow flag and its Show flag are
        // true.
        Create = new AsyncCommand(OnCreate, CanCreate);
        Edit = new AsyncCommand(OnEdit, CanEdit);
        Delete = new AsyncCommand(OnDelete, CanDelete);
        Duplicate = new AsyncCommand(OnDuplicate, CanDuplicate);
        UpdateSelected = new AsyncCommand<RowValidationArgs>(OnUpdateSelected);
        DeleteSelected = new AsyncCommand<ValidateRowDeletionArgs>(OnDeleteSelected);
        InitNewRowCommand = new AsyncCommand<InitNewRowArgs>(OnInitNewRowCommand);
        AddingNewRowCommand = new AsyncCommand<NewRowArgs>(OnAddingNewRowCommand);
        // The base class fetches each page through this delegate, so paging, sorting and filtering
        // all reach the app service.
        ReadDataMethod = (dataSourceRequest) => GetItemsAsync(dataSourceRequest);
    }

    private bool CanDuplicate()
    {
        return AllowDuplicate && ShowDuplicateButton;
    }

    private bool CanDelete()
    {
        return AllowDelete && ShowDeleteButton;
    }

    private bool CanEdit()
    {
        return AllowEdit && ShowEditButton;
    }

    private bool CanCreate()
    {
        return AllowCreate && ShowCreateButton;
    }

    /// <summary>
    /// The new row is initialized, then its dirty flag is cleared so defaults set during
    /// initialization do not count as edits. Dirty tracking is then switched on so later user input
    /// marks the row.
    /// </summary>
    protected virtual async Task OnAddingNewRowCommand(NewRowArgs args)
    {
        TListModel item = new();
        if (item != null)
        {
            await item.InitializeAsync();
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
        }

        args.Item = item;
    }

    /// <summary>
    /// Builds the new grid row with the same steps as OnAddingNewRowCommand, but hands it back
    /// through NewItem instead of Item.
    /// </summary>
    protected virtual async Task OnInitNewRowCommand(InitNewRowArgs args)
    {
        TListModel item = new();
        if (item != null)
        {
            await item.InitializeAsync();
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
        }

        args.NewItem = item;
    }

    public virtual Task OnDuplicate()
    {
        // With no selected record there is no Id to pass, so the action warns and finishes without
        // opening a view.
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDuplicateMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        // After the view completes, RefreshAsync reloads the list and AfterComplete refocuses the
        // saved row. OnSetModelParameters lets the view request extra model values.
        return AppCommands.ShowDuplicateView(DuplicateViewName,
             SelectedRecord.Id,
            RefreshAsync, AfterComplete, OnSetModelParameters);
    }

    public virtual Task OnCreate()
    {
        // Create has no source record, so no Id is passed. The final argument is null.
        return AppCommands.ShowCreateView(AddViewName,
        RefreshAsync, AfterComplete, OnSetModelParameters, null);
    }

    /// <summary>
    /// Returns an empty ExpandoObject whatever the model and mode are. Override it to supply values
    /// to the opened view.
    /// </summary>
    public virtual async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
    {
        return await Task.FromResult(new ExpandoObject());
    }

    /// <summary>
    /// Looks up the grid row whose Id column matches the model's Id, read dynamically so any model
    /// with an Id property works. Nothing happens when no grid is attached.
    /// </summary>
    private async Task AfterComplete(object model)
    {

        if (gridView is not null)
        {

            int newFocusedRowHandle = gridView.DataController.FindRowByValue("Id", ((dynamic)model).Id);
            gridView.View.MoveFocusedRow(newFocusedRowHandle);
        }
    }

    public virtual Task OnEdit()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        // Unlike create and duplicate, edit passes no model-parameter callback.
        return AppCommands.ShowEditView(EditViewName,
             SelectedRecord.Id,
            RefreshAsync, AfterComplete);
    }

    /// <summary>
    /// Called before each delete. Returning false skips that record; in OnDelete it also skips the
    /// confirmation prompt. The default allows every delete.
    /// </summary>
    public virtual Task<bool> OnBeforeDelete(TKey id)
    {
        return Task.FromResult(true);
    }

    public virtual async Task OnDelete()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Warning);
            return;
        }

        if (await OnBeforeDelete(SelectedRecord.Id))
        {
            Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
            {
                if (e.DialogResult == true)
                {
                    // The callback runs after the dialog closes and reads SelectedRecord at that
                    // moment. The record is re-read first, and the delete runs only if that read
                    // succeeds.
                    var res = await dataService.GetByIdAsync(SelectedRecord.Id);
                    if (res.TryEnsureSuccess(out var modelItem))
                    {
                        var deleteRes = await dataService.DeleteAsync(SelectedRecord.Id);
                        if (deleteRes.TryEnsureSuccess(out var isDeleted))
                        {
                            // When the response succeeds but reports false, no success notice is
                            // shown, yet the list still reloads.
                            if (isDeleted)
                            {
                                OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                            }

                            await RefreshAsync();
                        }

                    }


                }
            });
        }

        await Task.CompletedTask;
    }


    public virtual async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        // Confirmation is asked once for the whole batch. OnBeforeDelete is checked per item,
        // items that are not TListModel are skipped, and each successful delete triggers its own
        // reload.
        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult == true)
            {
                foreach (var item in args.Items)
                {
                    if (item is TListModel model && await OnBeforeDelete(model.Id))
                    {
                        var res = await dataService.GetByIdAsync(model.Id);
                        if (res.TryEnsureSuccess(out var modelItem))
                        {
                            var delRes = await dataService.DeleteAsync(model.Id);
                            if (delRes.TryEnsureSuccess(out var isDeleted))
                            {
                                if (isDeleted)
                                {
                                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                                }

                                await RefreshAsync();
                            }
                        }
                    }
                }
            }
        });

    }

    /// <summary>
    /// Reads one page through the app service; a failed response yields null, which the list reports as a read failure.
    /// </summary>
    private async Task<Telerik.DataSource.DataSourceResult> GetItemsAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
    {
        var res = await dataService.GetListAsync(dataSourceRequest);
        res.TryEnsureSuccess(out var result);
        return result;
    }

    public virtual async Task OnUpdateSelected(RowValidationArgs args)
    {
        // The create type is tested first. If TCreateModel and TUpdateModel are the same type,
        // every validated row goes to AddAsync.
        if (args.Item is TCreateModel createModel)
        {
            var createRes = await dataService.AddAsync(createModel);
            if (createRes.TryEnsureSuccess(out var model))
            {
                OnNotify(L["CreateSuccessMessage"], MessageTypes.Success);
                await RefreshAsync();
            }


        }
        else if (args.Item is TUpdateModel updateModel)
        {
            // The update is keyed by the row's own Id. A failed response produces no notice and no
            // reload.
            var updateRes = await dataService.UpdateAsync(updateModel.Id, updateModel);
            if (updateRes.TryEnsureSuccess(out var model))
            {
                OnNotify(L["UpdateSuccessMessage"], MessageTypes.Success);
                await RefreshAsync();
            }
        }
    }


    public override void Dispose()
    {
        base.Dispose();
    }
}
