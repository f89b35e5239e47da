/*
 * Usage row of the CampaignUsages table, tied to a campaign by CampaignId and to the source
 * document by SourceId. SourceLineId, CustomerId, CouponCode and GiftProductId are optional.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Bir kampanyanın bir belgede (ve isteğe bağlı bir satırında) kullanımı, ürettiği indirim ya da
/// hediye ile.
/// </summary>
[Table("CampaignUsages")]
public class CampaignUsageEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    /// <summary>
    /// The campaign's code and name are stored on the row as well as CampaignId, with the same
    /// length limits as CampaignEntity's Code and Name.
    /// </summary>
    [MaxLength(50)]
    public string? CampaignCode { get; set; }

    [MaxLength(200)]
    public string? CampaignName { get; set; }

    [MaxLength(50)]
    public string? SourceTypeCode { get; set; }

    public Guid SourceId { get; set; }
    public Guid? SourceLineId { get; set; }
    public Guid? CustomerId { get; set; }

    [MaxLength(100)]
    public string? CouponCode { get; set; }

    public DateTime UsageDate { get; set; }
    public decimal DiscountAmount { get; set; }
    /// <summary>
    /// Starts at 1, so a new record counts one application unless it is set otherwise.
    /// </summary>
    public int ApplicationCount { get; set; } = 1;
    public Guid? GiftProductId { get; set; }
    public Guid? AppliedByUserId { get; set; }

    public CampaignEntity? Campaign { get; set; }
}
