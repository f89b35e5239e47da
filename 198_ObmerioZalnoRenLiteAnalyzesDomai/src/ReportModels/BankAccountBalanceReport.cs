/*
 * Plain data row for a bank account balance report, keyed by Id. All other fields are nullable,
 * and the class has no logic.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class BankAccountBalanceReport
{
    public Guid Id { get; set; }
    public string? AccountCode { get; set; }
    public string? AccountName { get; set; }
    public string? AccountTypeCode { get; set; }
    public string? CurrencyType { get; set; }
    public string? IBAN { get; set; }
    public string? AccountNo { get; set; }
    /// <summary>
    /// The opening, period input, period output and closing balances are separate stored values,
    /// and nothing here checks that they add up.
    /// </summary>
    public decimal? OpeningBalance { get; set; }
    public decimal? PeriodInput { get; set; }
    public decimal? PeriodOutput { get; set; }
    public decimal? ClosingBalance { get; set; }
}
