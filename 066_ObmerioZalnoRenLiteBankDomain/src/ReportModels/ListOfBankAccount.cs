using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.ReportModels;

/// <summary>
/// Report model for listing bank accounts, keyed by Guid through Entity: the account's columns,
/// its branch's code and name, and the posted inputs, outputs and balance.
/// </summary>
public class ListOfBankAccount : Entity<Guid>
{
    public Guid? BankId { get; set; }
    public Guid? BankBranchId { get; set; }
    public string? AccountCode { get; set; }
    public string? AccountName { get; set; }
    public string? AccountTypeCode { get; set; }
    public string? CurrencyType { get; set; }
    public string? IBAN { get; set; }
    public string? AccountNo { get; set; }
    public string? BranchCode { get; set; }
    public string? BranchName { get; set; }
    public decimal? OpeningBalance { get; set; }
    public DateTime? OpeningBalanceDate { get; set; }
    public string? BankAccountStatu { get; set; }
    public string? Description { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? UpdatedDate { get; set; }
    public decimal? BankInput { get; set; }
    public decimal? BankOutput { get; set; }
    public decimal? BankBalance { get; set; }
}
