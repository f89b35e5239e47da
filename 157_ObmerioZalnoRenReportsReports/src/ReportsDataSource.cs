/*
 * Holds one product barcode array for an object-binding report data source: the setter stores the
 * caller's array reference and the getter returns it.
 */
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports;

[HighlightedClass]
public class ReportsDataSource
{
    ProductBarcodeInfo[] productBarcodeInfos;

    [HighlightedMember]
    public ProductBarcodeInfo[] GetProductBarcodeData()
    {
        // Returns null until SetProductBarcodeData runs, then the same array reference that was
        // passed in.
        return productBarcodeInfos;
    }

    public void SetProductBarcodeData(ProductBarcodeInfo[] productBarcodeInfos)
    {
        this.productBarcodeInfos = productBarcodeInfos;
    }
}
