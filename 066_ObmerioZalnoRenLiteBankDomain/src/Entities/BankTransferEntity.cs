using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankTransfers; every field comes from ZalnoRenEntity.
/// </summary>
[Table("BankTransfers")]
public class BankTransferEntity : ZalnoRenEntity
{
}
