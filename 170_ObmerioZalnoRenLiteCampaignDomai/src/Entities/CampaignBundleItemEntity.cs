using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps bundle items to the CampaignBundleItems table; renaming the table breaks the mapping.
/// Each item asks for RequiredQuantity of one product, product group or brand.
/// </summary>
[Table("CampaignBundleItems")]
public class CampaignBundleItemEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    [MaxLength(50)]
    public string TargetEntityType { get; set; } = "Product";

    public Guid TargetEntityId { get; set; }
    public decimal RequiredQuantity { get; set; } = 1;

    public CampaignEntity? Campaign { get; set; }
}
