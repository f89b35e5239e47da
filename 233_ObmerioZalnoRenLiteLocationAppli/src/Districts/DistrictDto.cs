/*
 * Carries a district's stored data, including its numeric InternalId, with the same trimming and
 * required-field checks as the create and update inputs. Code, Name and ExternalCode are trimmed
 * on assignment, and InitializeAsync registers rules for ProvinceId, Code, Name and DistrictStatu
 * and attaches them through a ValidatorService. Until InitializeAsync completes, these rules are
 * not attached to the instance.
 */
using System;
using Obmerio.Core;
using FluentValidation;
using Obmerio.Core.Dtos;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;

public class DistrictDto : ValidatableDto<Guid>
{
    /// <summary>
    /// InternalId is a plain auto-property: it skips SetProperty, is never trimmed or checked, and
    /// zero is accepted.
    /// </summary>
    public int InternalId { get; set; }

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
        set => SetProperty(ref externalCode, value?.Trim());
    }
    private bool isCentral;
    public bool IsCentral
    {
        get => isCentral;
        set => SetProperty(ref isCentral, value);
    }
    /// <summary>
    /// The "Active" default satisfies the NotEmpty rule. The setter does not trim, so " Active " is
    /// kept with its spaces.
    /// </summary>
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

        // The validator is built after the base initialization has finished. A value such as Name
        // = " " reaches it as "" because of the setter's trim and is reported with the localized
        // Name message.
        var validator = new InlineValidator<DistrictDto>();
        
        validator.RuleFor(x => x.ProvinceId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceId"]));
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.DistrictStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DistrictStatu"]));

        ValidatorService = new ValidatorService<DistrictDto>(validator, this);
    }
}
