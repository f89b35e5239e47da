/*
 * Carries a province's stored data, including its numeric InternalId, together with input checks.
 * The setters trim the text codes and name. InitializeAsync waits for the base setup, then
 * requires non-empty Code, Name and ProvinceStatu and wraps those rules with this instance in a
 * ValidatorService. Description, ExternalCode and both dates have no rule.
 */
using Obmerio.Core;
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;

public class ProvinceDto : ValidatableDto<Guid>
{
    /// <summary>
    /// InternalId bypasses SetProperty and has no rule or trimming, so any int, including zero, is
    /// kept.
    /// </summary>
    public int InternalId { get; set; }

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
    /// <summary>
    /// Starting as "Active" means a new instance passes the ProvinceStatu rule without the caller
    /// setting it.
    /// </summary>
    private string provinceStatu = "Active";
    public string ProvinceStatu
    {
        get => provinceStatu;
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

        var validator = new InlineValidator<ProvinceDto>();
        
        // Name " " becomes "" through the setter's trim, so it fails here with the Name message.
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.ProvinceStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceStatu"]));

        ValidatorService = new ValidatorService<ProvinceDto>(validator, this);
    }
}
