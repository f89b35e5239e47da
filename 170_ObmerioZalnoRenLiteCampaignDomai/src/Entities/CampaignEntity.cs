/*
 * Campaign row of the Campaigns table. The code fields start as "Draft", "Discount", "Stackable"
 * and "Once", and StartDate starts at the local date on which the object is created.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

/// <summary>
/// Kampanya başlığı; durum, tür, tarih aralığı, öncelik ve kullanım sınırları. Kod alanları
/// CampaignDto ile aynı varsayılanlarla başlar.
/// </summary>
[Table("Campaigns")]
public class CampaignEntity : ZalnoRenEntity
{
    [MaxLength(50)]
    public string? Code { get; set; }

    [MaxLength(200)]
    public string? Name { get; set; }

    [MaxLength(30)]
    public string CampaignStatu { get; set; } = "Draft";

    [MaxLength(30)]
    public string CampaignTypeCode { get; set; } = "Discount";

    /// <summary>
    /// DateTime.Today has no time part, has Local kind, and is read when the object is constructed.
    /// </summary>
    public DateTime StartDate { get; set; } = DateTime.Today;
    public DateTime? EndDate { get; set; }
    public int Priority { get; set; }

    [MaxLength(30)]
    public string CombinationBehaviorCode { get; set; } = "Stackable";

    [MaxLength(30)]
    public string ApplicationCountMode { get; set; } = "Once";

    /// <summary>
    /// These three limits are nullable, while Priority is a plain int that starts at 0.
    /// </summary>
    public int? MaxApplicationsPerDocument { get; set; }
    public int? MaxUsageCount { get; set; }
    public int? MaxUsagePerCustomer { get; set; }
    public string? Description { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? UpdatedDate { get; set; }
}
