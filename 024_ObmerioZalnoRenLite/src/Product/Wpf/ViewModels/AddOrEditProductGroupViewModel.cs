/*
 * Drives the add-or-edit dialog for a product group, following the same pattern as the brand
 * dialog. Updates to a group that already has an Id go through the base class. Creation is handled
 * here by calling AddAsync on the group service and copying the returned Id back into the model.
 * After base initialization, an async group-name uniqueness rule with a localized failure message
 * is attached to the model's validator.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class AddOrEditProductGroupViewModel : AddOrEditViewModel<
    Guid,
    CreateProductGroupInput,
    UpdateProductGroupInput,
    ProductGroupDto,
    IProductGroupAppService>
{
    private readonly IProductGroupAppService dataService;

    public AddOrEditProductGroupViewModel(IProductGroupAppService dataService) : base(dataService)
    {
        this.dataService = dataService;
        AddNewTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductGroup_AddNewTitle);
        EditTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductGroup_EditTitle);
        DuplicateTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductGroup_DuplicateTitle);
        base.EditDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 160, Width = 360 };
        // The create dialog uses the same small 360 by 160 size as the edit dialog.
        base.CreateDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 160, Width = 360 };
    }

    public override async Task OnSave(string parameter)
    {
        // Only a model with an empty Id takes the create path below. Any other model is saved by
        // the base class as an update.
        if (Model.Id != Guid.Empty) { await base.OnSave(parameter); return; }

        IsLoading = true;
        try
        {
            await OnBeforeSave(Model);
            var response = await dataService.AddAsync(Model, true);
            // A failed response ends the save early, with no Id assigned and the model still
            // dirty.
            if (!response.TryEnsureSuccess(out var output)) return;
            if (output is null)
            {
                // A successful response that carries no output is treated as a failed save and
                // shown with the localized message.
                OnSaveFailed(L[nameof(ResourceKeys.SaveFailedMessage)]);
                return;
            }
            // Storing the returned Id means a second save of the same model goes through the base
            // update path instead of creating another group.
            Model.Id = output.Id;
            Model.SetIsDirty(false);
            await OnAfterSave(output);
            OnSaveCompleted(output, parameter);
        }
        catch (Exception ex)
        {
            OnSaveFailed(ex);
        }
        finally
        {
            // The loading flag is reset here whether the save succeeded, returned early or threw.
            IsLoading = false;
        }
    }

    /// <summary>
    /// Each access creates a new ProductGroupValidator.
    /// </summary>
    private ProductGroupValidator productGroupValidator => new ProductGroupValidator();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The cast expects a ValidatorService<CreateProductGroupInput> with a non-null Validator.
        // The group name and the model's Id are both handed to IsGroupNameUniqueCached.
        FluentValidation.DefaultValidatorOptions.WithMessage(
            (Model.ValidatorService as Obmerio.Core.Dtos.ValidatorService<CreateProductGroupInput>)!.Validator!.RuleFor(x => x)
                .MustAsync(async (m, cancellation) =>
                    await productGroupValidator.IsGroupNameUniqueCached(m.GroupName!, m.Id)),
            L[nameof(ResourceKeys.ProductGroup_GroupName_UniqueValidation)]
        );
    }
}
