/*
 * Maps a bank account row to table BankAccounts and ties it by Guid to a bank and a branch. Every
 * property is nullable, so no attribute here makes a value required, and MaxLength caps only the
 * annotated strings. ListOfBankAccount repeats these columns beside branch code, name and balance
 * figures.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

[Table("BankAccounts")]
public class BankAccountEntity : ZalnoRenEntity
{
    public Guid? BankId { get; set; }

    public Guid? BankBranchId { get; set; }

    [MaxLength(50)]
    public string? AccountCode { get; set; }

    [MaxLength(255)]
    public string? AccountName { get; set; }

    [MaxLength(50)]
    public string? AccountTypeCode { get; set; }

    [MaxLength(10)]
    public string? CurrencyType { get; set; }

    [MaxLength(50)]
    public string? IBAN { get; set; }

    [MaxLength(50)]
    public string? AccountNo { get; set; }

    public decimal? OpeningBalance { get; set; }

    public DateTime? OpeningBalanceDate { get; set; }

    public string? BankAccountStatu { get; set; }

    public string? Description { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }
}
