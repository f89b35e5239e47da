using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

/// <summary>
/// Row of the customer list query; the texts and the selection are not columns of it.
/// </summary>
public class CustomerBalance
{
    public Guid Id { get; set; }
    public string? CustomerName { get; set; }
    public string? MobilePhone { get; set; }
    public string? PhoneNumber { get; set; }
    public string? PhoneNumber2 { get; set; }
    public string? CustomerType { get; set; }
    [NotMapped] public string? CustomerTypeText { get; set; }
    public string? CustomerStatu { get; set; }
    [NotMapped] public string? CustomerStatuText { get; set; }
    public DateTime? LastActivityDate { get; set; }
    public DateTime? LastTransactionDate { get; set; }
    public decimal? Balance { get; set; }
    [NotMapped] public bool? IsSelected { get; set; }
}
