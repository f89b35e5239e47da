/*
 * Drives the add-or-edit dialog for a product brand on top of the shared AddOrEditViewModel base.
 * Saving a brand that already has an Id is left to the base class. A new brand is created here
 * through the app service, and the Id it returns is written back into the model. On
 * initialization, the model's validator gains an async rule on brand-name uniqueness that reports
 * a localized message.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class AddOrEditProductBrandViewModel : AddOrEditViewModel<
    Guid,
    CreateProductBrandInput,
    UpdateProductBrandInput,
    ProductBrandDto,
    IProductBrandAppService>
{
    private readonly IProductBrandAppService dataService;

    public AddOrEditProductBrandViewModel(IProductBrandAppService dataService) : base(dataService)
    {
        this.dataService = dataService;
        AddNewTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductBrand_AddNewTitle);
        EditTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductBrand_EditTitle);
        DuplicateTitleResourceKey = nameof(ViewModelTypeResourceKeys.ProductBrand_DuplicateTitle);
        // The edit and create dialogs share one small fixed size of 360 by 160.
        base.EditDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 160, Width = 360 };
        base.CreateDialogOptions = new DialogOptions { Size = DialogSize.Small, Height = 160, Width = 360 };
    }

    public override async Task OnSave(string parameter)
    {
        // A non-empty Id means the brand is already stored, so the base edit path handles it. Once
        // a create succeeds, the Id set below sends later saves there too.
        if (Model.Id != Guid.Empty) { await base.OnSave(parameter); return; }

        IsLoading = true;
        try
        {
            await OnBeforeSave(Model);
            var response = await dataService.AddAsync(Model, true);
            // If the response does not succeed, the method returns at once and leaves the Id and
            // dirty flag unchanged.
            if (!response.TryEnsureSuccess(out var output)) return;
            if (output is null)
            {
                OnSaveFailed(L[nameof(ResourceKeys.SaveFailedMessage)]);
                return;
            }
            // The new Id and a cleared dirty flag are set before OnAfterSave and OnSaveCompleted,
            // so both see the model as saved.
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
            // This runs on every outcome, including the early returns, so the loading flag is
            // always cleared.
            IsLoading = false;
        }
    }

    /// <summary>
    /// A new validator is built on each access.
    /// </summary>
    private ProductBrandValidator productBrandValidator => new ProductBrandValidator();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Model.ValidatorService must be a ValidatorService<CreateProductBrandInput> with its
        // Validator set. The rule passes both the brand name and the model's Id to the cached
        // uniqueness check.
        FluentValidation.DefaultValidatorOptions.WithMessage(
            (Model.ValidatorService as Obmerio.Core.Dtos.ValidatorService<CreateProductBrandInput>)!.Validator!.RuleFor(x => x)
                .MustAsync(async (m, cancellation) =>
                    await productBrandValidator.IsBrandNameUniqueCached(m.BrandName!, m.Id)),
            L[nameof(ResourceKeys.ProductBrand_BrandName_UniqueValidation)]
        );
    }
}
