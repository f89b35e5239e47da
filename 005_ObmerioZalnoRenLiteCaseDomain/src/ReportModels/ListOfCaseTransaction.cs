using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;

/// <summary>
/// Report row for listing cash-box transactions, keyed by Guid through Entity&lt;Guid&gt;; declares
/// no columns of its own.
/// </summary>
public class ListOfCaseTransaction : Entity<Guid>
{
}
