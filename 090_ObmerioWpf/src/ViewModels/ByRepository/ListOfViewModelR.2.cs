/*
 * Binds a grid to a repository-backed list. Rows are loaded through the service's GetListAsync.
 * Create, edit and duplicate open dialogs through AppCommands, and rows are deleted or saved
 * inline. The constructor builds every command; each toolbar command is enabled only when both its
 * Allow and Show flags from the base are set. After a dialog finishes, RefreshAsync reloads the
 * list and AfterComplete refocuses the saved row by Id. Subclasses set AddOrEditName and may
 * override OnSetModelParameters and OnBeforeDelete.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.ViewModels;
using System.Dynamic;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Wpf.Helpers;
using Telerik.DataSource;

namespace Obmerio.Wpf.ViewModels.ByRepository;

/// <summary>
/// The list entity and model types feed the grid, while the CRUD entity and model types are what
/// the repository saves and returns.
/// </summary>
public abstract class ListOfViewModelR<TKey, TCrudEntity, TCrudModel, TListEntity, TListModel, TService> : ListOfCrudViewModelBaseR<TKey, TListEntity, TListModel, TService>
    where TCrudEntity : Entity<TKey>, new()
    where TCrudModel : ValidatableDto<TKey>, new()
    where TListEntity : Entity<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IRepository<TCrudEntity, TKey>
{
    public IAsyncCommand Create { get; }
    public IAsyncCommand Edit { get; }
    public IAsyncCommand Delete { get; }
    public IAsyncCommand Duplicate { get; }
    public AsyncCommand<RowValidationArgs> UpdateSelected { get; }
    public AsyncCommand<ValidateRowDeletionArgs> DeleteSelected { get; }
    public AsyncCommand<InitNewRowArgs> InitNewRowCommand { get; }
    public AsyncCommand<NewRowArgs> AddingNewRowCommand { get; }
    
    /// <summary>
    /// Passed as the view name to every AppCommands dialog call; it stays null unless a subclass
    /// assigns it.
    /// </summary>
    protected string AddOrEditName = null;
    
    public ListOfViewModelR(TService dataService) : base(dataService)
    {
        Create = new AsyncCommand(OnCreate, CanCreate);
        Edit = new AsyncCommand(OnEdit, CanEdit);
        Delete = new AsyncCommand(OnDelete, CanDelete);
        Duplicate = new AsyncCommand(OnDuplicate, CanDuplicate);
        InitNewRowCommand = new AsyncCommand<InitNewRowArgs>(OnInitNewRowCommand);
        AddingNewRowCommand = new AsyncCommand<NewRowArgs>(OnAddingNewRowCommand);
        UpdateSelected = new AsyncCommand<RowValidationArgs>(OnUpdateSelected);
        DeleteSelected = new AsyncCommand<ValidateRowDeletionArgs>(OnDeleteSelected);
        // The base class calls this with a Telerik DataSourceRequest; whatever TryEnsureSuccess
        // puts in result is returned, whether or not it reports success.
        ReadDataMethod = async dataSourceRequest =>
        {
            var res = await dataService.GetListAsync(dataSourceRequest);
            res.TryEnsureSuccess(out var result);
            return result;
        };
    }
    
    /// <summary>
    /// A command is executable only when both flags are true, e.g. AllowDelete true but
    /// ShowDeleteButton false disables Delete.
    /// </summary>
    private bool CanDuplicate() => AllowDuplicate && ShowDuplicateButton;
    private bool CanDelete() => AllowDelete && ShowDeleteButton;
    private bool CanEdit() => AllowEdit && ShowEditButton;
    private bool CanCreate() => AllowCreate && ShowCreateButton;
    
    /// <summary>
    /// Supplies the grid's new-row item: initialization runs first, then the dirty flag is cleared,
    /// so a blank row starts clean and only later edits mark it dirty.
    /// </summary>
    protected virtual async Task OnAddingNewRowCommand(NewRowArgs args)
    {
        var newModel = new TListModel();
        if (newModel is not null)
        {
            await newModel.InitializeAsync();
            newModel.SetIsDirty(false);
            newModel.SetIsDirtyActive(true);
        }
        args.Item = newModel;
    }

    /// <summary>
    /// Same initialization as OnAddingNewRowCommand, but for the init-new-row event, which takes
    /// its item through NewItem.
    /// </summary>
    protected virtual async Task OnInitNewRowCommand(InitNewRowArgs args)
    {
        var newModel = new TListModel();
        if (newModel is not null)
        {
            await newModel.InitializeAsync();
            newModel.SetIsDirty(false);
            newModel.SetIsDirtyActive(true);
        }
        args.NewItem = newModel;
    }
    
    /// <summary>
    /// Warns and does nothing without a selected row; otherwise the dialog gets the selected Id
    /// plus RefreshAsync and AfterComplete as completion callbacks.
    /// </summary>
    public virtual Task OnDuplicate()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDuplicateMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
            
        }

        return AppCommands.ShowDuplicateViewR(AddOrEditName, SelectedRecord.Id, RefreshAsync, AfterComplete, OnSetModelParameters);
    }

    public virtual Task OnCreate()
    {
        return AppCommands.ShowCreateViewR(AddOrEditName, RefreshAsync, AfterComplete,  OnSetModelParameters, null);
    }
    
    /// <summary>
    /// The default returns a fresh empty ExpandoObject and ignores the incoming model; overrides
    /// can return parameters for each view mode.
    /// </summary>
    public virtual Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
    {
        return Task.FromResult(new ExpandoObject());
    }
    
    /// <summary>
    /// model is read dynamically, so it must expose an Id property or the runtime binder throws;
    /// the grid row whose Id column matches receives focus.
    /// </summary>
    private async Task AfterComplete(object model)
    {
        if (gridView == null) return;  // خروج اگر کنترل nil است
    
        // پیدا کردن شاخص ردیف جدید و تنظیم فوکوس
        int newFocusedRowHandle = gridView.DataController.FindRowByValue("Id", ((dynamic)model).Id);
        gridView.View.MoveFocusedRow(newFocusedRowHandle);
    }
    
    public virtual Task OnEdit()
    {
        if (SelectedRecord is null) 
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        return AppCommands.ShowEditViewR(AddOrEditName, SelectedRecord.Id, RefreshAsync, AfterComplete);
    }
    
    /// <summary>
    /// Returning false from an override cancels deletion before the confirmation prompt appears.
    /// </summary>
    public virtual Task<bool> OnBeforeDelete(TKey id) => Task.FromResult(true);
    public virtual async Task OnDelete()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Warning);
            return;
        }

        if (await OnBeforeDelete(SelectedRecord.Id) == false)
            return;

        // The confirmation callback runs after the user answers, so OnDelete returns before then.
        // A null DialogResult counts as No. If the fetch or the delete call fails, it returns
        // without a refresh; otherwise the list refreshes even when deleted is false.
        Msg.Confirm(L["DeleteConfirmationMessage"], async (_, e) =>
        {
            if (e.DialogResult ?? false)
            {
                var entityResult = await dataService.GetByIdAsync(SelectedRecord.Id);
                if (!entityResult.TryEnsureSuccess(out var entity)) return;
                var res = await dataService.DeleteAsync(SelectedRecord.Id);
                if (!res.TryEnsureSuccess(out var deleted)) return;
                if (deleted)
                {
                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                }

                await RefreshAsync();
            }
        });
        
        await Task.CompletedTask;
    }
    
    /// <summary>
    /// Deletes the SelectedRecord after confirmation, following the same fetch, delete, notify and
    /// refresh steps as OnDelete.
    /// </summary>
    public virtual async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        Msg.Confirm(L["DeleteConfirmationMessage"], async (_, e) =>
        {
            if (e.DialogResult == true)
            {
                var entityResult = await dataService.GetByIdAsync(SelectedRecord.Id);
                if (!entityResult.TryEnsureSuccess(out var entity)) return;
                var res = await dataService.DeleteAsync(SelectedRecord.Id);
                if (!res.TryEnsureSuccess(out var deleted)) return;
                if (deleted)
                {
                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                }

                await RefreshAsync();
            }
        });
    }
    
    /// <summary>
    /// Inline grid saves go through here. An Id equal to null or default(TKey) means a new row:
    /// with an int key, Id 0 calls AddAsync, while Id 5 calls UpdateAsync(5, entity).
    /// </summary>
    public virtual async Task OnUpdateSelected(RowValidationArgs args)
    {
        var model = args.Item as TListModel;
        if (model is not null)
        {
            if (model.Id == null || model.Id.Equals(default(TKey)))
            {
                var entity = model.ModelToEntity(new TCrudEntity());
                var res = await dataService.AddAsync(entity);
                if (!res.TryEnsureSuccess(out var savedEntity)) return;
                var savedModel = savedEntity.EntityToModel(new TCrudModel());
                // Copying back the saved Id makes the next save of this row an update, and
                // clearing dirty marks it as persisted.
                model.Id = savedModel.Id;
                model.SetIsDirty(false);
                OnNotify(L["CreateSuccessMessage"], MessageTypes.Success);
            }
            else
            {
                var entity = model.ModelToEntity(new TCrudEntity());
                var res = await dataService.UpdateAsync(entity.Id, entity);
                if (!res.TryEnsureSuccess(out var savedEntity)) return;
                var savedModel = savedEntity.EntityToModel(new TCrudModel());
                model.Id = savedModel.Id;
                model.SetIsDirty(false);
                OnNotify(L["UpdateSuccessMessage"], MessageTypes.Success);
            }
        }
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
