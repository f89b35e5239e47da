/*
 * Holds one campaign bundle item for display and editing: its campaign, the product, product group
 * or brand it targets, and the quantity required. InitializeAsync attaches FluentValidation rules
 * through ValidatorService. TargetEntityIdDisplay looks up a readable name for the target Guid in
 * a DynamicCache list chosen by TargetEntityType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;

public class CampaignBundleItemDto : ValidatableDto<Guid>
{
    private Guid campaignId;
    private string targetEntityType = "Product";
    private Guid targetEntityId;
    private decimal requiredQuantity = 1;

    public int InternalId { get; set; }

    /// <summary>
    /// These rules carry no custom messages, and unlike the create and update inputs,
    /// TargetEntityType is not limited to the three known values.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var inlineValidator = new InlineValidator<CampaignBundleItemDto>();

        inlineValidator.RuleFor(x => x.CampaignId)
            .NotEmpty();

        inlineValidator.RuleFor(x => x.TargetEntityType)
            .NotEmpty();

        inlineValidator.RuleFor(x => x.TargetEntityId)
            .NotEmpty();

        inlineValidator.RuleFor(x => x.RequiredQuantity)
            .GreaterThan(0);

        ValidatorService = new ValidatorService<CampaignBundleItemDto>(inlineValidator, this);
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

    public string? TargetEntityIdDisplay
    {
        get
        {
            // Each known type reads its own cache entry. If that entry is missing or is not a list
            // of CodeDisplayName<Guid?>, the as cast yields null and ResolveDisplay falls back to
            // the Guid string. Any other type, including an empty one, also gets the Guid string.
            return TargetEntityType switch
            {
                "Product" => ResolveDisplay(DynamicCache.Instance["ProductNames"] as IEnumerable<CodeDisplayName<Guid?>>),
                "ProductGroup" => ResolveDisplay(DynamicCache.Instance["ProductGroups"] as IEnumerable<CodeDisplayName<Guid?>>),
                "ProductBrand" => ResolveDisplay(DynamicCache.Instance["ProductBrands"] as IEnumerable<CodeDisplayName<Guid?>>),
                _ => TargetEntityId.ToString()
            };
        }
    }

    /// <summary>
    /// A cache item whose Code is null never equals the Guid, so when no item matches, the Guid's
    /// default string form is returned.
    /// </summary>
    private string? ResolveDisplay(IEnumerable<CodeDisplayName<Guid?>>? items)
        => items?.FirstOrDefault(x => x.Code == TargetEntityId)?.DisplayName ?? TargetEntityId.ToString();
}
