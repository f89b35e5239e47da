using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.ReportModels;

/// <summary>
/// Report model for listing bank accounts, keyed by Guid through Entity; it declares no columns of
/// its own.
/// </summary>
public class ListOfBankAccount : Entity<Guid>
{
}
