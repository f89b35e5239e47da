/*
 * Holds the name and active flag of a product brand being added or edited. InitializeAsync awaits
 * the base setup, then builds a FluentValidation rule rejecting a null, empty or blank name and
 * stores it, paired with this instance, in ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

public class AddOrEditProductBrandDto : ValidatableDto<int> {

    #region Properties

    private string brandName;

    public string BrandName {
        get => brandName;
        // Trims before SetProperty, so " X1 " is stored as "X1". Null stays null, and all-space
        // input becomes empty, which the NotEmpty rule rejects.
        set => SetProperty(ref brandName, value?.Trim());
    }

    private bool isActive;

    public bool IsActive {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }

    #endregion

    #region Supers

    /// <summary>
    /// Sınıfı hazırlar.
    /// </summary>
    public override async Task InitializeAsync() {

        await base.InitializeAsync();

        // Validasyon kurallarının tanımlandığı FluentValidator objesi
        var validator = new InlineValidator<AddOrEditProductBrandDto>();

        // İsim zorunlu
        validator.RuleFor(x => x.BrandName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BrandName"]));

        // Özel validator atama
        ValidatorService = new ValidatorService<AddOrEditProductBrandDto>(validator, this);
    }

    #endregion

}
