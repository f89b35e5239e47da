using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;

/// <summary>
/// Keyed by Guid like the rows it is read from; the columns are in ListOfProduct.2.cs.
/// </summary>
public partial class ListOfProduct : Entity<Guid>
{
    public int InternalId { get; set; }
    public string? ShortName { get; set; }
    public string? ProductStatu { get; set; }
    public string? AdditionalBarcodeNumbers { get; set; }
    public decimal? TotalBuyAmount { get; set; }
    public decimal? TotalSellAmount { get; set; }
    public decimal? TotalBalanceAmount { get; set; }
    public decimal? BrutProfitRate { get; set; }
}
