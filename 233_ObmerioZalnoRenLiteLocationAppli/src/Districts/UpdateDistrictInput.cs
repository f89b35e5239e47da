/*
 * Holds the fields a caller sends to change a district and applies the same checks as creation.
 * The setters for Code, Name and ExternalCode trim their input, while DistrictStatu and
 * Description are kept as given. InitializeAsync, after the base setup, creates the rule set and
 * wraps it with this instance in a ValidatorService. CreatedDate and UpdatedDate are nullable and
 * unchecked, so they may stay null.
 */
using System;
using FluentValidation;
using System.Threading.Tasks;
using Obmerio.Core;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;

public class UpdateDistrictInput : ValidatableDto<Guid>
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
        // ExternalCode is trimmed but has no rule, so null, "" and a whitespace-only value that
        // trims to "" are all allowed.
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

        // Four rules are checked: a ProvinceId other than Guid.Empty, and non-empty Code, Name and
        // DistrictStatu. For example, Code " " after trimming is "" and fails with the Code
        // message.
        var validator = new InlineValidator<UpdateDistrictInput>();
        
        validator.RuleFor(x => x.ProvinceId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceId"]));
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.DistrictStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DistrictStatu"]));

        // ValidatorService is replaced on each call, so calling InitializeAsync again rebuilds the
        // rules with freshly formatted messages.
        ValidatorService = new ValidatorService<UpdateDistrictInput>(validator, this);
    }
}
