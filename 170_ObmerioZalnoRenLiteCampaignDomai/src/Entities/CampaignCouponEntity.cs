/*
 * Coupon row of the CampaignCoupons table, tied to a campaign by CampaignId with an optional
 * navigation to it. It counts its uses against an optional cap and has an optional date window.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Bir kampanyanın kupon kodu; kodlar büyük harfle saklanır, yeni kupon "Active" başlar.
/// </summary>
[Table("CampaignCoupons")]
public class CampaignCouponEntity : ZalnoRenEntity
{
    public Guid CampaignId { get; set; }

    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// The cap is nullable, unlike UsageCount, which starts at zero.
    /// </summary>
    public int? MaxUsageCount { get; set; }
    public int UsageCount { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }

    [MaxLength(30)]
    public string CouponStatu { get; set; } = "Active";

    public CampaignEntity? Campaign { get; set; }
}
