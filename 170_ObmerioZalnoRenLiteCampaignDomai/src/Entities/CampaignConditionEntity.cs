using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign conditions to the CampaignConditions table; the name must match the database.
/// Conditions with the same GroupNo must all hold; groups are alternatives.
/// </summary>
[Table("CampaignConditions")]
public class CampaignConditionEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    [MaxLength(30)]
    public string ConditionTypeCode { get; set; } = "BasketAmount";

    [MaxLength(30)]
    public string? OperatorCode { get; set; } = "GreaterThanOrEqual";

    public decimal? ValueDecimal { get; set; }
    public string? ValueText { get; set; }

    [MaxLength(50)]
    public string? TargetEntityType { get; set; }

    public Guid? TargetEntityId { get; set; }
    public int GroupNo { get; set; }

    public CampaignEntity? Campaign { get; set; }
}
