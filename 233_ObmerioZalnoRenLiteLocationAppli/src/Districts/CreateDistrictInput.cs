/*
 * Holds the fields a caller sends to create a district and checks them before use. Text setters
 * trim their input before storing it, and InitializeAsync builds the required-field rules and
 * hands them, with this object, to a ValidatorService. The rules take effect only once that method
 * has run. DistrictStatu starts as "Active", so it passes its rule unless a caller clears it.
 */
using System;
using FluentValidation;
using Obmerio.Core;
using Obmerio.Core.Dtos;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;

public class CreateDistrictInput : ValidatableDto<Guid>
{
    private Guid provinceId;
    public Guid ProvinceId
    {
        get => provinceId;
        set => SetProperty(ref provinceId, value);
    }

    private string code;
    public string Code
    {
        get => code;
        // Trimming happens before storage: " K01 " is stored as "K01", a whitespace-only code
        // becomes "" and then fails NotEmpty, and null stays null.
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
    private bool isCentral;
    public bool IsCentral
    {
        get => isCentral;
        set => SetProperty(ref isCentral, value);
    }
    private string districtStatu = "Active";
    public string DistrictStatu
    {
        get => districtStatu;
        set => SetProperty(ref districtStatu, value);
    }

    private string description;
    public string Description
    {
        get => description;
        // Description is stored untrimmed and has no rule, so null or blank text is accepted, as
        // it is for ExternalCode, IsCentral and both dates.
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

        var validator = new InlineValidator<CreateDistrictInput>();
        
        // NotEmpty on a Guid rejects Guid.Empty, so a ProvinceId left unset fails. Each message is
        // formatted once here from the localized template and field name, so its text stays fixed
        // even if L changes later.
        validator.RuleFor(x => x.ProvinceId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceId"]));
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.DistrictStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DistrictStatu"]));

        ValidatorService = new ValidatorService<CreateDistrictInput>(validator, this);
    }
}
