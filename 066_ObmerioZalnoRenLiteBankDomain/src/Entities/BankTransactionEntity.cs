using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankTransactions; every field comes from ZalnoRenEntity.
/// </summary>
[Table("BankTransactions")]
public class BankTransactionEntity : ZalnoRenEntity
{
}
