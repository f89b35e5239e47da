/*
 * Holds a product brand's name, active flag and nullable buying and selling amounts.
 * InitializeAsync builds the same required BrandName rule as the add-or-edit brand form and stores
 * it with this instance in ValidatorService. Here BrandName is passed to SetProperty without
 * trimming.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

public class ListOfProductBrandDto : ValidatableDto<int> {

    #region Properties

    private string brandName;

    public string BrandName {
        get => brandName;
        set => SetProperty(ref brandName, value);
    }

    private bool isActive;

    public bool IsActive {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }

    private decimal? buyingAmount;

    public decimal? BuyingAmount {
        get => buyingAmount;
        // This setter and the SellingAmount setter write the field directly instead of calling
        // SetProperty, so whatever SetProperty does for the other properties does not happen for
        // the amounts. No rule checks them, and null is allowed.
        set => buyingAmount = value;
    }
    private decimal? sellingAmount;

    public decimal? SellingAmount {
        get => sellingAmount;
        set => sellingAmount = value;
    }

    #endregion

    #region Supers

    /// <summary>
    /// Sınıfı hazırlar.
    /// </summary>
    public override async Task InitializeAsync() {

        await base.InitializeAsync();

        // Validasyon kurallarının tanımlandığı FluentValidator objesi
        var validator = new InlineValidator<ListOfProductBrandDto>();

        // İsim zorunlu
        validator.RuleFor(x => x.BrandName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BrandName"]));

        // Özel validator atama
        ValidatorService = new ValidatorService<ListOfProductBrandDto>(validator, this);
    }

    #endregion

}
