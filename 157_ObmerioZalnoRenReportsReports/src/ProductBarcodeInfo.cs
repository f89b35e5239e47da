/*
 * Supplies a product name and barcode number for binding, with placeholder values filled in by the
 * constructor.
 */
using DevExpress.DataAccess.ObjectBinding;
using System;

namespace Obmerio.ZalnoRen.Reports.Reports;

[HighlightedClass]
public class ProductBarcodeInfo
{
    public ProductBarcodeInfo()
    {
        ProductId = Guid.Empty;
        ProductName = "Sample Product";
        BarcodeNumber = "1234567890123";
    }

    public Guid ProductId { get; set; }
    public string ProductName { get; set; }
    public string BarcodeNumber { get; set; }
}
