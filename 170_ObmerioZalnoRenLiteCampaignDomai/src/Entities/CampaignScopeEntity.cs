using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign scopes to the CampaignScopes table; declares no members beyond ZalnoRenEntity.
/// </summary>
[Table("CampaignScopes")]
public class CampaignScopeEntity : ZalnoRenEntity
{
}
