/*
 * Holds bindable display settings for product entries: which of name, code, price and image to
 * show, the image size and the font sizes of the three texts. Each change raises notification
 * through SetProperty.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

public sealed class RetailSalesTabDisplayOptions : BindableBase
{
    /// <summary>
    /// Every visibility flag starts true.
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
    /// Image width and height default to 90 and the fonts to 11; no range checks apply.
    /// </summary>
    private int imageWidth = 90;
    public int ImageWidth
    {
        get => imageWidth;
        set => SetProperty(ref imageWidth, value);
    }

    private int imageHeight = 90;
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
