/*
 * Describes one product as a bindable item: identity, name, code, barcode, price, VAT and unit
 * type, plus settings for which details to show and the image and font sizes. Every property
 * raises change notification through SetProperty, so a bound view follows any change.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

public sealed class RetailSalesProductItem : BindableBase
{
    public RetailSalesProductItem()
    {
    }

    private Guid id;
    public Guid Id
    {
        get => id;
        set => SetProperty(ref id, value);
    }

    private string productName;
    public string ProductName
    {
        get => productName;
        set => SetProperty(ref productName, value);
    }

    private string productCode;
    public string ProductCode
    {
        get => productCode;
        set => SetProperty(ref productCode, value);
    }

    private string barcode;
    public string Barcode
    {
        get => barcode;
        set => SetProperty(ref barcode, value);
    }

    /// <summary>
    /// Price and Vat are non-nullable, so an unset item reads as 0 rather than null.
    /// </summary>
    private decimal price;
    public decimal Price
    {
        get => price;
        set => SetProperty(ref price, value);
    }

    private decimal vat;
    public decimal Vat
    {
        get => vat;
        set => SetProperty(ref vat, value);
    }

    private string unitType;
    public string UnitType
    {
        get => unitType;
        set => SetProperty(ref unitType, value);
    }

    /// <summary>
    /// All four visibility flags start true, so every detail shows unless it is turned off.
    /// </summary>
    private bool showProductName = true;
    public bool ShowProductName
    {
        get => showProductName;
        set => SetProperty(ref showProductName, value);
    }

    private bool showProductCode = true;
    public bool ShowProductCode
    {
        get => showProductCode;
        set => SetProperty(ref showProductCode, value);
    }

    private bool showProductPrice = true;
    public bool ShowProductPrice
    {
        get => showProductPrice;
        set => SetProperty(ref showProductPrice, value);
    }

    private bool showProductImage = true;
    public bool ShowProductImage
    {
        get => showProductImage;
        set => SetProperty(ref showProductImage, value);
    }

    /// <summary>
    /// The image size defaults to 86 by 86 and each font size to 11; nothing here checks the range
    /// of these integers.
    /// </summary>
    private int imageWidth = 86;
    public int ImageWidth
    {
        get => imageWidth;
        set => SetProperty(ref imageWidth, value);
    }

    private int imageHeight = 86;
    public int ImageHeight
    {
        get => imageHeight;
        set => SetProperty(ref imageHeight, value);
    }

    private int productNameFontSize = 11;
    public int ProductNameFontSize
    {
        get => productNameFontSize;
        set => SetProperty(ref productNameFontSize, value);
    }

    private int productCodeFontSize = 11;
    public int ProductCodeFontSize
    {
        get => productCodeFontSize;
        set => SetProperty(ref productCodeFontSize, value);
    }

    private int productPriceFontSize = 11;
    public int ProductPriceFontSize
    {
        get => productPriceFontSize;
        set => SetProperty(ref productPriceFontSize, value);
    }
}
