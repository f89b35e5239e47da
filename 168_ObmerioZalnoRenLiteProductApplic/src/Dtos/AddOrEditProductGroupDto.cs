/*
 * Holds a product group's name and active flag. InitializeAsync awaits the base setup, builds a
 * FluentValidation rule requiring GroupName, and stores it with this instance in ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

public class AddOrEditProductGroupDto : ValidatableDto<int> {

    #region Properties
    private string groupName;

    public string GroupName {
        get => groupName;
        // Unlike BrandName, this value is not trimmed, so " Sales " keeps its spaces. A name of
        // only spaces still fails NotEmpty, which treats whitespace as empty.
        set => SetProperty(ref groupName, value);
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
        var validator = new InlineValidator<AddOrEditProductGroupDto>();

        // İsim zorunlu
        validator.RuleFor(x => x.GroupName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        // Özel validator atama
        ValidatorService = new ValidatorService<AddOrEditProductGroupDto>(validator, this);
    }

    #endregion

}
