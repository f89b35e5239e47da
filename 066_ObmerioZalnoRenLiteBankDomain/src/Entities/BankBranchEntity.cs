/*
 * Holds a branch row that belongs to a bank through BankId, while bank accounts refer back to it
 * through their BankBranchId. Address, Description and the status string carry no MaxLength, so no
 * attribute limits their length, unlike the code, name, SWIFT and phone fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankBranches; the key columns come from ZalnoRenEntity.
/// </summary>
[Table("BankBranches")]
public class BankBranchEntity : ZalnoRenEntity
{
    public Guid? BankId { get; set; }

    [MaxLength(50)]
    public string? Code { get; set; }

    [MaxLength(255)]
    public string? Name { get; set; }

    [MaxLength(50)]
    public string? SwiftCode { get; set; }

    [MaxLength(50)]
    public string? Phone { get; set; }

    public string? Address { get; set; }

    public string? Description { get; set; }

    public string? BankBranchStatu { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }
}
