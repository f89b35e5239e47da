using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table Banks; the key columns come from ZalnoRenEntity.
/// </summary>
[Table("Banks")]
public class BankEntity : ZalnoRenEntity
{
    [MaxLength(50)]
    public string? Code { get; set; }

    [MaxLength(255)]
    public string? Name { get; set; }

    public string? Description { get; set; }

    public string? BankStatu { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }
}
