/*
 * Entity Framework leaves the three [NotMapped] members out of the mapping, so they are not read
 * from the query and stay null until other code fills them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

/// <summary>
/// Row of the overdue installment detail query: one overdue installment with its customer.
/// </summary>
public class OverdueInstallmentDetail
{
    public Guid Id { get; set; }
    /// <summary>
    /// Nullable, unlike Id, so the query can return a row that has no customer key.
    /// </summary>
    public Guid? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public string? MobilePhone { get; set; }
    public string? PhoneNumber { get; set; }
    public string? PhoneNumber2 { get; set; }
    public string? FaxNumber { get; set; }
    public string? CustomerType { get; set; }
    [NotMapped] public string? CustomerTypeText { get; set; }
    public string? CustomerStatu { get; set; }
    [NotMapped] public string? CustomerStatuText { get; set; }
    public string? DocumentNumber { get; set; }
    public int OrderNumber { get; set; }
    public DateTime DueDate { get; set; }
    public decimal Amount { get; set; }
    public decimal PaidAmount { get; set; }
    public decimal? Balance { get; set; }
    [NotMapped] public bool? IsSelected { get; set; }
}
