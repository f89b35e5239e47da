/*
 * Holds the fields a caller sends to create a province. Code, Name and ExternalCode are trimmed
 * when set. InitializeAsync then requires non-empty Code, Name and ProvinceStatu, and attaches
 * those rules through a ValidatorService. ProvinceStatu defaults to "Active", so only a caller
 * that clears it sees that rule fail.
 */
using Obmerio.Core;
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;

public class CreateProvinceInput : ValidatableDto<Guid>
{
    private string code;
    public string Code
    {
        get => code;
        // " P1 " is stored as "P1". A whitespace-only code becomes "" and fails NotEmpty, and null
        // is stored as null.
        set => SetProperty(ref code, value?.Trim());
    }

    private string name;
    public string Name
    {
        get => name;
        set => SetProperty(ref name, value?.Trim());
    }

    private string externalCode;
    public string ExternalCode
    {
        get => externalCode;
        set => SetProperty(ref externalCode, value?.Trim());
    }
    private string provinceStatu = "Active";
    public string ProvinceStatu
    {
        get => provinceStatu;
        // The status is not trimmed, so a value is stored exactly as given.
        set => SetProperty(ref provinceStatu, value);
    }

    private string description;
    public string Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    private DateTime? createdDate;
    public DateTime? CreatedDate
    {
        get => createdDate;
        set => SetProperty(ref createdDate, value);
    }

    private DateTime? updatedDate;
    public DateTime? UpdatedDate
    {
        get => updatedDate;
        set => SetProperty(ref updatedDate, value);
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateProvinceInput>();
        
        // Each message is built once here by formatting the localized template with the localized
        // field name, and it does not follow later changes to L.
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.ProvinceStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceStatu"]));

        ValidatorService = new ValidatorService<CreateProvinceInput>(validator, this);
    }
}
