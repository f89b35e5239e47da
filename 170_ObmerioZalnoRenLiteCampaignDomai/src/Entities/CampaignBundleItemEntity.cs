using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Maps bundle items to the CampaignBundleItems table; renaming the table breaks the mapping.
/// </summary>
[Table("CampaignBundleItems")]
public class CampaignBundleItemEntity : ZalnoRenEntity
{
}
