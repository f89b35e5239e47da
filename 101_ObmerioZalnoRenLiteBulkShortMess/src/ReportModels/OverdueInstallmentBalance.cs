using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

/// <summary>
/// Row of the overdue installment list query: one customer with the count and rest of its overdue
/// installments.
/// </summary>
public class OverdueInstallmentBalance
{
    public Guid Id { get; set; }
    public string? CustomerName { get; set; }
    public string? MobilePhone { get; set; }
    public string? PhoneNumber { get; set; }
    public string? PhoneNumber2 { get; set; }
    public string? FaxNumber { get; set; }
    public string? CustomerType { get; set; }
    [NotMapped] public string? CustomerTypeText { get; set; }
    public string? CustomerStatu { get; set; }
    [NotMapped] public string? CustomerStatuText { get; set; }
    public int OverdueCount { get; set; }
    public decimal? Balance { get; set; }
    public DateTime? OldestDueDate { get; set; }
    [NotMapped] public bool? IsSelected { get; set; }
}
