using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;

/// <summary>
/// This type declares no members of its own; everything it has comes from Entity&lt;Guid&gt;.
/// </summary>
public class ProductGroupBusinessAmountTotalsEntity : Entity<Guid>
{
    
}
