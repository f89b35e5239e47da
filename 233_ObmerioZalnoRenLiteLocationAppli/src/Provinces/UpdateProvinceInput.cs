/*
 * Holds the fields a caller sends to change a province, with the same trimming and rules as
 * creation. Code, Name and ExternalCode lose surrounding whitespace on assignment. InitializeAsync
 * builds non-empty rules for Code, Name and ProvinceStatu and stores them in a ValidatorService
 * bound to this object. Those rules apply only after that call.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;

public class UpdateProvinceInput : ValidatableDto<Guid>
{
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
        // ExternalCode is trimmed but optional, so null or "" passes.
        set => SetProperty(ref externalCode, value?.Trim());
    }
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
        // Description keeps its exact text, including whitespace, and is never checked.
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

        // Each call builds a new validator and replaces ValidatorService, so the messages reflect
        // L at the time of the most recent call.
        var validator = new InlineValidator<UpdateProvinceInput>();
        
        validator.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
        validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
        validator.RuleFor(x => x.ProvinceStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProvinceStatu"]));

        ValidatorService = new ValidatorService<UpdateProvinceInput>(validator, this);
    }
}
