using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;

/// <summary>
/// Report row for listing cash-box transactions, keyed by Guid through Entity&lt;Guid&gt;; the
/// columns are in ListOfCaseTransaction.2.cs.
/// </summary>
public partial class ListOfCaseTransaction : Entity<Guid>
{
}
