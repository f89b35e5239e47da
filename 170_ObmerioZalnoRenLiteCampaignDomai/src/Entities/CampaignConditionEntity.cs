using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps campaign conditions to the CampaignConditions table; the name must match the database.
/// </summary>
[Table("CampaignConditions")]
public class CampaignConditionEntity : ZalnoRenEntity
{
}
