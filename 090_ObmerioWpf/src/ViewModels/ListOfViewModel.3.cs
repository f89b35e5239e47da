/*
 * Provides a generic grid view model whose records can be created, edited, duplicated and deleted
 * either through separate views or inline in the grid. Toolbar commands open AppCommands views
 * keyed by AddOrEditName and pass RefreshAsync and AfterComplete as callbacks, so the grid reloads
 * and refocuses the affected row. Inline edits and deletions arrive through the row-validation and
 * row-deletion commands, which validate the row model, map it onto a crud entity, call the data
 * service and then reload. Grid reads go through ReadDataMethod, which the constructor binds to
 * the service's list query.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.Wpf.ViewModels;

/// <summary>
/// Rows in the grid are TListModel, while the service stores TCrudEntity, and both share the key
/// type TKey.
/// </summary>
public abstract class ListOfViewModel<TKey, TCrudEntity, TCrudModel, TListEntity, TListModel, TService>
    : ListOfCrudViewModelBase<TKey, TListEntity, TListModel, TService>
    where TCrudEntity : Entity<TKey>, new()
    where TCrudModel : ValidatableDto<TKey>, new()
    where TListEntity : Entity<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IDataService<TCrudEntity, TKey>
{
    public IAsyncCommand Create { get; }
    public IAsyncCommand Edit { get; }
    public IAsyncCommand Delete { get; }
    public IAsyncCommand Dublicate { get; }
    public AsyncCommand<RowValidationArgs> UpdateSelected { get; }
    public AsyncCommand<ValidateRowDeletionArgs> DeleteSelected { get; }


    public AsyncCommand<InitNewRowArgs> InitNewRowCommand { get; }
    public AsyncCommand<NewRowArgs> AddingNewRowCommand { get; }



    /// <summary>
    /// Passed unchanged to every AppCommands view call; it starts as null, so derived classes are
    /// expected to assign it before those commands run.
    /// </summary>
    protected string AddOrEditName = null;

    public ListOfViewModel(TService dataService) : base(dataService)
    {
        Create = new AsyncCommand(OnCreate);
        Edit = new AsyncCommand(OnEdit);
        Delete = new AsyncCommand(OnDelete);
        Dublicate = new AsyncCommand(OnDublicate);
        InitNewRowCommand = new AsyncCommand<InitNewRowArgs>(OnInitNewRowCommand);
        AddingNewRowCommand = new AsyncCommand<NewRowArgs>(OnAddingNewRowCommand);
        UpdateSelected = new AsyncCommand<RowValidationArgs>(OnUpdateSelected);
        DeleteSelected = new AsyncCommand<ValidateRowDeletionArgs>(OnDeleteSelected);



        // A response whose Data is null becomes an empty DataSourceResult, so the grid gets no
        // rows instead of a null result.
        ReadDataMethod = async (dataSourceRequest) =>
        {
            var response = await dataService.GetForListAsync(dataSourceRequest);
            return response.Data ?? new DataSourceResult();
        };

    }


    /// <summary>
    /// A localizable model is initialized before the grid receives it. IsDirty is cleared after
    /// that initialization, and only then is IsDirtyActive switched on, so the blank row starts out
    /// unmarked.
    /// </summary>
    protected virtual async Task OnAddingNewRowCommand(NewRowArgs args)
    {
        var model = new TListModel();
        if ((object)model is LocalizableBase localizable)
        {
            await localizable.InitializeAsync();
        }
        model.IsDirty = false;
        model.IsDirtyActive = true;
        args.Item = model;
    }
    /// <summary>
    /// Same body as OnAddingNewRowCommand, but wired to the grid's init-new-row command.
    /// </summary>
    protected virtual async Task OnInitNewRowCommand(InitNewRowArgs args)
    {
        var model = new TListModel();
        if ((object)model is LocalizableBase localizable)
        {
            await localizable.InitializeAsync();
        }
        model.IsDirty = false;
        model.IsDirtyActive = true;
        args.Item = model;
    }
    /// <summary>
    /// With no selection it only shows a warning and returns a completed task, so no view is
    /// opened.
    /// </summary>
    public virtual Task OnDublicate()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDublicateMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        return AppCommands.ShowDublicateView(
            AddOrEditName,
            SelectedRecord.Id,
            RefreshAsync,
            AfterComplete,
            OnSetModelParameters);
    }

    public virtual Task OnCreate()
    {
        return AppCommands.ShowCreateView(
            AddOrEditName,
            RefreshAsync,
            AfterComplete,
            OnSetModelParameters);
    }

    /// <summary>
    /// The default ignores both arguments and returns an empty object. Create and duplicate pass
    /// this hook, but edit does not.
    /// </summary>
    public virtual Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
    {
        var modelParameters = new ExpandoObject();
        return Task.FromResult(modelParameters);
    }




    /// <summary>
    /// The Id is read dynamically from whatever model the view returns. Focus moves to the grid row
    /// whose "Id" column matches it, and nothing happens when gridView is null.
    /// </summary>
    private async Task AfterComplete(object model)
    {
        if (gridView is not null)
        {
            int newFocusedRowHandle =
                gridView.DataController.FindRowByValue("Id", ((dynamic)model).Id);
            gridView.View.MoveFocusedRow(newFocusedRowHandle);
        }
    }

    public virtual Task OnEdit()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        return AppCommands.ShowEditView(AddOrEditName,
            SelectedRecord.Id,
            RefreshAsync,
            AfterComplete);
    }

    /// <summary>
    /// Hook that returns true by default. Returning false cancels a single delete; in a bulk delete
    /// it skips only that id.
    /// </summary>
    public virtual Task<bool> OnBeforeDelete(TKey id)
    {
        return Task.FromResult(true);
    }

    public virtual async Task OnDelete()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Warning);
            return;
        }

        bool b = await OnBeforeDelete(SelectedRecord.Id);
        if (!b) return;

        // The callback runs when the user answers, so OnDelete returns before any deletion
        // happens. SelectedRecord is read again at that moment.
        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult == true)
            {
                // The entity is fetched first so OnDataAction can receive the deleted entity. If
                // the fetch fails, nothing is deleted and no refresh runs.
                var getRes = await dataService.GetByIdAsync(SelectedRecord.Id);
                if (!getRes.TryEnsureSuccess(out TCrudEntity? model)) return;

                var deleteRes = await dataService.DeleteAsync(SelectedRecord.Id);
                if (!deleteRes.TryEnsureSuccess(out bool deleteResData)) return;

                if (deleteResData)
                {
                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);

                    await OnDataAction<TCrudEntity, TKey>(DataActionType.Deleted, model);

                }

                // Also reached when the service reports false for the delete, but not when either
                // call fails.
                await RefreshAsync();
            }
        }, true);

        await Task.CompletedTask;
    }

    /// <summary>
    /// The user confirms once for the whole set. Items that are not TListModel are skipped, each
    /// failure moves on to the next item, and the grid refreshes once at the end.
    /// </summary>
    public virtual async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult == true)
            {
                foreach (var item in args.Items)
                {
                    if (item is TListModel listModel)
                    {
                        if (!await OnBeforeDelete(listModel.Id)) continue;

                        var getRes = await dataService.GetByIdAsync(listModel.Id);
                        if (!getRes.TryEnsureSuccess(out TCrudEntity? model)) continue;

                        var deleteRes = await dataService.DeleteAsync(listModel.Id);
                        if (!deleteRes.TryEnsureSuccess(out bool deleteResData)) continue;

                        if (deleteResData)
                        {
                            OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                            await OnDataAction<TCrudEntity, TKey>(DataActionType.Deleted, model);
                        }
                    }
                }

                await RefreshAsync();
            }
        }, true);
    }

    /// <summary>
    /// IsValid starts as true, and only the failing paths below set it to false, which tells the
    /// grid to reject the row.
    /// </summary>
    public virtual async Task OnUpdateSelected(RowValidationArgs args)
    {
        args.IsValid = true;

        if (!args.IsNewItem)
        {
            // For an existing row, the stored entity is loaded and the edited row is mapped onto
            // it. Entity fields that the list model lacks therefore keep their stored values.
            var id = args.GetPrimaryKeyValue<TKey>();

            var getResp = await dataService.GetByIdAsync(id);
            // If the fetch fails, no update is made, yet the row stays valid and the refresh below
            // still runs.
            if (getResp.TryEnsureSuccess(out TCrudEntity? model))
            {
                if (args.ProcessedItem is TListModel data)
                {
                    var validationResults = new List<ValidationResult>();
                    var ctx = new ValidationContext(data);
                    // validateAllProperties checks every validation attribute, not only Required
                    // ones. Two failures are shown as one warning with two lines.
                    bool isValid = Validator.TryValidateObject(data, ctx, validationResults, validateAllProperties: true);

                    if (!isValid)
                    {
                        var errors = string.Join("\n", validationResults.Select(vr => vr.ErrorMessage));
                        OnNotify(errors, MessageTypes.Warning);
                        args.IsValid = false;
                        return;
                    }
                }


                // When ProcessedItem is not a TListModel, validation is skipped but the mapping
                // still happens.
                Mapper.Map(args.ProcessedItem, model);

                var updateResp = await dataService.UpdateAsync(model);
                if (!updateResp.TryEnsureSuccess(out TCrudEntity updatedModel))
                {
                    args.IsValid = false;
                    return;
                }

                await OnDataAction(DataActionType.Updated, updatedModel);

                OnNotify(L["UpdateSuccessMessage"], MessageTypes.Success);
            }

        }
        else
        {
            // A new row is validated the same way, then mapped onto a fresh TCrudEntity and added.
            TCrudEntity model;

            if (args.ProcessedItem is TListModel data)
            {
                var validationResults = new List<ValidationResult>();
                var ctx = new ValidationContext(data);
                bool isValid = Validator.TryValidateObject(data, ctx, validationResults, validateAllProperties: true);

                if (!isValid)
                {
                    var errors = string.Join("\n", validationResults.Select(vr => vr.ErrorMessage));
                    OnNotify(errors, MessageTypes.Warning);
                    args.IsValid = false;
                    return;
                }
            }

            model = new TCrudEntity();
            Mapper.Map(args.ProcessedItem, model);
            var addResp = await dataService.AddAsync(model);

            if (!addResp.TryEnsureSuccess(out TCrudEntity addedModel))
            {
                args.IsValid = false;
                return;
            }
            await OnDataAction(DataActionType.Added, addedModel);
            OnNotify(L["AddSuccessMessage"], MessageTypes.Success);
        }


        // Reached only after a successful add or update, or after a failed fetch of an existing
        // row.
        await RefreshAsync();
    }

    /// <summary>
    /// Only delegates to the base class; there is no extra cleanup here.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
    }
}
