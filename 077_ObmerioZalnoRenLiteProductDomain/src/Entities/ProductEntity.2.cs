using System;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// Stored in the Products table; every column here is nullable, so with ProductStatu (in
/// ProductEntity.cs) a row can be saved with only a name.
/// </summary>
public partial class ProductEntity
{
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? ProductName { get; set; }
    /// <summary>
    /// ADET, KG, GRAM, MT(METRE)...
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(10)]
    public string? UnitType { get; set; }
    /// <summary>
    /// Five separate price levels; which one applies at sale is decided outside this class.
    /// </summary>
    public decimal? Price1 { get; set; }
    public decimal? Price2 { get; set; }
    public decimal? Price3 { get; set; }
    public decimal? Price4 { get; set; }
    public decimal? Price5 { get; set; }

    /// <summary>
    /// Son En son alış maaliyeti
    /// </summary>
    public decimal? BuyPrice { get; set; }
    public Guid? ProductBrandId { get; set; }
    public Guid? ProductGroupId { get; set; }
    public bool? IsRetailFavorite { get; set; }
    public bool? ShowAtRetail { get; set; }
    public int? Order { get; set; }
    /// <summary>
    /// Main barcode, up to 50 characters; further codes for the same item go in the additional
    /// barcode field.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string? BarcodeNumber { get; set; }

    /// <summary>
    /// Aynı ürünün alternatif diğer barcode numaraları
    /// Marketlerde 1 koli ise farklı numara içeri giriyor ancak sistemde onlar aynı ürün
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(2048)]
    public string? AdditionalBarcodeNumbers { get; set; }
    /// <summary>
    /// Lookup code used when the product is sent to a scale; it only matters when SendToScale is
    /// set.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string? ScalePriceLookUp { get; set; }
    public bool? SendToScale { get; set; }
    /// <summary>
    /// Whole-number rate, so a fractional rate cannot be stored here.
    /// </summary>
    public int? Vat { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(30)]
    public string? BackColor { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(30)]
    public string? ForeColor { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(30)]
    public string? ProductCode { get; set; }
    /// <summary>
    /// Kept separately so a report can show when the price last changed without a price history
    /// table.
    /// </summary>
    public DateTime? PriceModificationDate { get; set; }
    public bool? IsMadeInTurkey { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string? Remark1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string? Remark2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string? SpecialCode1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string? SpecialCode2 { get; set; }
}
