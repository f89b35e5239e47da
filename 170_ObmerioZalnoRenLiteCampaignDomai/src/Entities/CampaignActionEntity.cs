using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign actions to the CampaignActions table: what a campaign gives (discount, fixed
/// price, gift) and at which level.
/// </summary>
[Table("CampaignActions")]
public class CampaignActionEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    [MaxLength(30)]
    public string ActionTypeCode { get; set; } = "PercentageDiscount";

    [MaxLength(30)]
    public string TargetLevelCode { get; set; } = "Document";

    public decimal? ValueDecimal { get; set; }
    public Guid? GiftProductId { get; set; }
    public decimal? MaxDiscountAmount { get; set; }

    [MaxLength(30)]
    public string? RoundingRuleCode { get; set; }

    public CampaignEntity? Campaign { get; set; }
}
