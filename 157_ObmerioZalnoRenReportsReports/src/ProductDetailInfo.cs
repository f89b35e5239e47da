/*
 * Describes a product for report binding: names, codes, five sale prices, a buy price, a VAT rate,
 * barcodes and display settings. Each *WithVat property derives a gross price from its base price
 * and Vat through one helper and is recomputed on every read. The constructor fills sample values
 * and loads a sample logo through the host's service container.
 */
using DevExpress.DataAccess.ObjectBinding;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Reports.Reports;

[HighlightedClass]
public class ProductDetailInfo
{
    public Guid ProductId { get; set; }
    public string ProductName { get; set; }
    public string ShortName { get; set; }
    public string ProductStatu { get; set; }
    public string ProductCode { get; set; }
    public string UnitType { get; set; }
    public string UnitTypeText { get; set; }
    /// <summary>
    /// The five price levels are independent; none is derived from another.
    /// </summary>
    public decimal? Price1 { get; set; }
    public decimal? Price2 { get; set; }
    public decimal? Price3 { get; set; }
    public decimal? Price4 { get; set; }
    public decimal? Price5 { get; set; }
    public decimal? BuyPrice { get; set; }
    public decimal? Vat { get; set; }

    /// <summary>
    /// These are read-only; set the base price or Vat to change them.
    /// </summary>
    public decimal? Price1WithVat => CalculatePriceWithVat(Price1);
    public decimal? Price2WithVat => CalculatePriceWithVat(Price2);
    public decimal? Price3WithVat => CalculatePriceWithVat(Price3);
    public decimal? Price4WithVat => CalculatePriceWithVat(Price4);
    public decimal? Price5WithVat => CalculatePriceWithVat(Price5);
    public decimal? BuyPriceWithVat => CalculatePriceWithVat(BuyPrice);

    public string BarcodeNumber { get; set; }
    /// <summary>
    /// Extra barcodes are kept in one comma-separated string, not a list.
    /// </summary>
    public string AdditionalBarcodeNumbers { get; set; }
    public string ScalePriceLookUp { get; set; }
    public bool? SendToScale { get; set; }
    public string BackColor { get; set; }
    public string ForeColor { get; set; }
    public Guid? ProductBrandId { get; set; }
    public string ProductBrandName { get; set; }
    public Guid? ProductGroupId { get; set; }
    public string ProductGroupName { get; set; }
    public bool? IsRetailFavorite { get; set; }
    public bool? ShowAtRetail { get; set; }
    public int? Order { get; set; }
    public bool? IsMadeInTurkey { get; set; }
    public string Remark1 { get; set; }
    public string Remark2 { get; set; }
    public string SpecialCode1 { get; set; }
    public string SpecialCode2 { get; set; }
    public DateTime? PriceModificationDate { get; set; }
    public string CompanyName { get; set; }
    /// <summary>
    /// Nullable image bytes, which the constructor fills from an application resource.
    /// </summary>
    public byte[]? CompanyLogo { get; set; }

    /// <summary>
    /// Adds Vat percent of the price: 100 with Vat 20 gives 100 + 20 = 120. A null Vat counts as 0
    /// and returns the price unchanged, while a null price yields null through lifted arithmetic.
    /// </summary>
    private decimal? CalculatePriceWithVat(decimal? price)
    {
        decimal? vatAmount = price * (Vat ?? 0) / 100;
        
        return price + vatAmount;
    }

    public ProductDetailInfo()
    {
        ProductId = Guid.Empty;
        ProductName = "Sample Product";
        ShortName = "Sample";
        ProductStatu = "Active";
        ProductCode = "SP001";
        UnitType = "P"; 
        UnitTypeText = "Adet";
        Price1 = 100.00m;
        Price2 = 90.00m;
        Price3 = 80.00m;
        Price4 = 70.00m;
        Price5 = 60.00m;
        BuyPrice = 50.00m;
        Vat = 20.00m;
        BarcodeNumber = "1234567890123";
        AdditionalBarcodeNumbers = "1234567890124,1234567890125";
        ScalePriceLookUp = "21";
        SendToScale = true;
        BackColor = "#FFFFFF";
        ForeColor = "#000000";
        ProductBrandId = null;
        ProductBrandName = "Sample Brand";
        ProductGroupId = null;
        ProductGroupName = "Sample Group";
        IsRetailFavorite = true;
        ShowAtRetail = true;
        Order = 1;
        IsMadeInTurkey = true;
        Remark1 = "This is a sample remark 1.";
        Remark2 = "This is a sample remark 2.";
        SpecialCode1 = "SC001";
        SpecialCode2 = "SC002";
        PriceModificationDate = DateTime.Now;
        CompanyName = "Sample Company";
        // Resolves IApplicationResourceService from HostManager during construction, so even a
        // sample instance needs that service to be available.
        CompanyLogo = HostManager.GetRequiredService<IApplicationResourceService>().GetResource("/Assets/Images/SampleLogo.png");
    }
}
