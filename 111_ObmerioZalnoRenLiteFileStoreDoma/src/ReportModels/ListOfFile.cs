using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;

/// <summary>
/// Report row for a file listing, keyed by Guid through Entity; it declares no columns of its own.
/// </summary>
public partial class ListOfFile : Entity<Guid>
{
}
