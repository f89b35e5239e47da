using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;

/// <summary>
/// Keyed by Guid like the rows it is read from; the columns are in ProductGroupBusinessAmountTotalsEntity.2.cs.
/// </summary>
public partial class ProductGroupBusinessAmountTotalsEntity : Entity<Guid>
{
    
}
