using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign actions to the CampaignActions table; columns come only from ZalnoRenEntity.
/// </summary>
[Table("CampaignActions")]
public class CampaignActionEntity : ZalnoRenEntity
{
}
