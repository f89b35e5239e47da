/*
 * Request and result shapes for campaign calculation and for recording campaign usage. A request
 * carries the document context, customer and payment data, the campaigns already applied with
 * their counts, and the basket lines. Basket totals are computed from the lines on each read
 * rather than stored. Results nest action results inside campaign results, and the overall
 * discount is summed from the campaign level only.
 */
namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;

public class CampaignCalculationRequest
{
    /// <summary>
    /// Defaults to the local date at midnight, taken at the moment the request object is created.
    /// </summary>
    public DateTime DocumentDate { get; set; } = DateTime.Today;
    public DateTime? TransactionDateTime { get; set; }
    public string? SourceTypeCode { get; set; }
    public Guid SourceId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? CustomerGroupId { get; set; }
    public string? CustomerStatu { get; set; }
    public string? SalesChannelCode { get; set; }
    public string? PaymentTypeCode { get; set; }
    public string? CouponCode { get; set; }
    public decimal? CustomerBalance { get; set; }
    public List<Guid> AppliedCampaignIds { get; set; } = [];
    public Dictionary<Guid, int> AppliedCampaignApplicationCounts { get; set; } = [];
    public List<CampaignCalculationLine> Lines { get; set; } = [];

    /// <summary>
    /// Recomputed on every read. Lines of 2 × 10 and 1 × 5.5 give 25.5, and a null Lines list gives
    /// 0.
    /// </summary>
    public decimal BasketAmount => Lines?.Sum(x => x.LineAmount) ?? 0;

    /// <summary>
    /// Sums raw quantities across all lines, so the same example gives 3 regardless of price.
    /// </summary>
    public decimal BasketQuantity => Lines?.Sum(x => x.Quantity) ?? 0;
}

public class CampaignCalculationLine
{
    public Guid? SourceLineId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductGroupId { get; set; }
    public Guid? ProductBrandId { get; set; }
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }

    public decimal LineAmount => Quantity * UnitPrice;
}

public class CampaignCalculationResult
{
    /// <summary>
    /// Sums only each campaign's own DiscountAmount. A campaign whose DiscountAmount is left at 0
    /// adds nothing here, even if its Actions carry amounts.
    /// </summary>
    public decimal TotalDiscountAmount => Campaigns?.Sum(x => x.DiscountAmount) ?? 0;

    public List<CampaignCalculationCampaignResult> Campaigns { get; set; } = [];
}

public class CampaignCalculationCampaignResult
{
    public Guid CampaignId { get; set; }
    public string? CampaignCode { get; set; }
    public string? CampaignName { get; set; }
    public int Priority { get; set; }
    public string? CombinationBehaviorCode { get; set; }
    public int ApplicationCount { get; set; }
    public decimal DiscountAmount { get; set; }

    public List<CampaignCalculationActionResult> Actions { get; set; } = [];
}

public class CampaignCalculationActionResult
{
    public Guid CampaignActionId { get; set; }
    public string? ActionTypeCode { get; set; }
    public string? TargetLevelCode { get; set; }
    public Guid? SourceLineId { get; set; }
    public Guid? GiftProductId { get; set; }
    public decimal GiftQuantity { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal? ValueDecimal { get; set; }
}

public class CampaignUsagePersistenceRequest
{
    public string? SourceTypeCode { get; set; }
    public Guid SourceId { get; set; }
    public Guid? CustomerId { get; set; }
    public string? CouponCode { get; set; }
    public DateTime UsageDate { get; set; }
    public Guid? AppliedByUserId { get; set; }
    public List<CampaignUsagePersistenceItem> Items { get; set; } = [];
}

public class CampaignUsagePersistenceItem
{
    public Guid CampaignId { get; set; }
    public string? CampaignCode { get; set; }
    public string? CampaignName { get; set; }
    public Guid? SourceLineId { get; set; }
    /// <summary>
    /// Defaults to 1, so an item created without setting this property records a single
    /// application.
    /// </summary>
    public int ApplicationCount { get; set; } = 1;
    public decimal DiscountAmount { get; set; }
    public Guid? GiftProductId { get; set; }
}
