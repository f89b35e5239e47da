using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities;

/// <summary>
/// Maps cash-box transactions to the CaseTransactions table; renaming the attribute changes the
/// mapped table.
/// </summary>
[Table("CaseTransactions")]
public partial class CaseTransactionEntity : ZalnoRenEntity
{
}
