using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign scopes to the CampaignScopes table: which products, customers or channels a
/// campaign includes or excludes.
/// </summary>
[Table("CampaignScopes")]
public class CampaignScopeEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    [MaxLength(30)]
    public string ScopeTypeCode { get; set; } = "All";

    [MaxLength(50)]
    public string? TargetEntityType { get; set; }

    public Guid? TargetEntityId { get; set; }

    [MaxLength(30)]
    public string IncludeOrExcludeCode { get; set; } = "Include";

    public CampaignEntity? Campaign { get; set; }
}
