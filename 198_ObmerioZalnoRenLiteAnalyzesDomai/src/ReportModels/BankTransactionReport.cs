/*
 * Plain data row for one bank transaction report entry. It has account, transaction, status, date,
 * amount and reconciliation details, and every field except Id is nullable.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class BankTransactionReport
{
    public Guid Id { get; set; }
    public Guid? BankAccountId { get; set; }
    public string? AccountCode { get; set; }
    public string? AccountName { get; set; }
    public string? TransactionNo { get; set; }
    public string? TransactionTypeCode { get; set; }
    public string? DirectionCode { get; set; }
    public string? StatusCode { get; set; }
    public DateTime? TransactionDate { get; set; }
    public DateTime? ValueDate { get; set; }
    /// <summary>
    /// Amount and the bank input, output and balance columns are held independently, and the class
    /// does not derive any of them from the others.
    /// </summary>
    public decimal? Amount { get; set; }
    public string? CurrencyType { get; set; }
    public decimal? BankInput { get; set; }
    public decimal? BankOutput { get; set; }
    public decimal? BankBalance { get; set; }
    public string? ReconciliationStatusCode { get; set; }
    public string? StatementReferenceNo { get; set; }
    public string? RelatedEntityType { get; set; }
    public string? Description { get; set; }
}
