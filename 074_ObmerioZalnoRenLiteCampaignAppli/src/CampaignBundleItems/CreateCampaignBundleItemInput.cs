/*
 * Carries the input for creating a campaign bundle item and validates it with rules built in
 * InitializeAsync. Every rule except the type check reports the localized FieldCantBeNullOrEmpty
 * text, formatted with the field's localized name. ValidatorService receives the validator only
 * after all rules are added.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;

public class CreateCampaignBundleItemInput : ValidatableDto<Guid>
{
    private Guid campaignId;
    private string targetEntityType = "Product";
    private Guid targetEntityId;
    private decimal requiredQuantity = 1;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var inlineValidator = new InlineValidator<CreateCampaignBundleItemInput>();

        inlineValidator.RuleFor(x => x.CampaignId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CampaignId"]));

        inlineValidator.RuleFor(x => x.TargetEntityType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityType"]));

        // This is an exact, case-sensitive match against the three types CampaignBundleItemDto can
        // display. Null, an empty string or " Product" with a leading space fails here, and null
        // and the empty string also fail the NotEmpty rule above.
        inlineValidator.RuleFor(x => x.TargetEntityType)
            .Must(x => x is "Product" or "ProductGroup" or "ProductBrand");

        inlineValidator.RuleFor(x => x.TargetEntityId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetEntityId"]));

        // A quantity of zero or below fails, and the failure is reported with the null-or-empty
        // text.
        inlineValidator.RuleFor(x => x.RequiredQuantity)
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["RequiredQuantity"]));

        ValidatorService = new ValidatorService<CreateCampaignBundleItemInput>(inlineValidator, this);
    }

    public Guid CampaignId
    {
        get => campaignId;
        set => SetProperty(ref campaignId, value);
    }

    public string TargetEntityType
    {
        get => targetEntityType;
        set => SetProperty(ref targetEntityType, value);
    }

    public Guid TargetEntityId
    {
        get => targetEntityId;
        set => SetProperty(ref targetEntityId, value);
    }

    public decimal RequiredQuantity
    {
        get => requiredQuantity;
        set => SetProperty(ref requiredQuantity, value);
    }
}
