using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankAccounts; renaming the class leaves the mapping unchanged, renaming the
/// attribute moves it.
/// </summary>
[Table("BankAccounts")]
public class BankAccountEntity : ZalnoRenEntity
{
}
