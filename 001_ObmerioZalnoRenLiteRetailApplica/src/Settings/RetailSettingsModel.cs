/*
 * Holds retail preferences as a bindable settings object: default document, payment and shipment
 * types, referenced definition and customer ids, fiscal register and payment gateway options with
 * raw JSON settings, display options for five frequent product groups, and serial-port settings
 * for a cash drawer and a barcode reader. Every property setter hands its backing field and new
 * value to the base class's SetProperty. The image-size and font-size setters of the product
 * groups first pass the value through the two static normalizers at the bottom. Once set, those
 * values are never null and always lie within fixed ranges. All other setters store the value
 * unchanged.
 */
using System;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Settings;

/// <summary>
/// Sealed, so this set of properties cannot be extended by subclassing; its state is the backing
/// fields below, each read and written only through its matching property.
/// </summary>
public sealed class RetailSettingsModel : BindableBase
{
    /// <summary>
    /// Starts at the literal "SalesInvoice"; the setter accepts any string, including null or
    /// empty, with no check against a list of known types.
    /// </summary>
    private string defaultRetailReceiptType = "SalesInvoice";
    public string DefaultRetailReceiptType
    {
        get => defaultRetailReceiptType;
        set => SetProperty(ref defaultRetailReceiptType, value);
    }

    /// <summary>
    /// Defaults to "Cash"; like the other two default type strings, it is free text and nothing in
    /// this class validates it.
    /// </summary>
    private string defaultRetailPaymentType = "Cash";
    public string DefaultRetailPaymentType
    {
        get => defaultRetailPaymentType;
        set => SetProperty(ref defaultRetailPaymentType, value);
    }

    /// <summary>
    /// Defaults to "Shipped". Only these three strings, the group display flags and the two
    /// device-enabled flags get initializers; every other field starts at its type's default.
    /// </summary>
    private string defaultRetailShipmentStatus = "Shipped";
    public string DefaultRetailShipmentStatus
    {
        get => defaultRetailShipmentStatus;
        set => SetProperty(ref defaultRetailShipmentStatus, value);
    }

    /// <summary>
    /// Null until assigned; none of the Guid? settings are checked here, so Guid.Empty or an id
    /// that matches nothing is stored as given.
    /// </summary>
    private Guid? defaultRetailCashCaseDefinitionId;
    public Guid? DefaultRetailCashCaseDefinitionId
    {
        get => defaultRetailCashCaseDefinitionId;
        set => SetProperty(ref defaultRetailCashCaseDefinitionId, value);
    }

    /// <summary>
    /// Independent of the cash definition id above and the secondary one below; nothing stops all
    /// three from holding the same value.
    /// </summary>
    private Guid? defaultRetailCreditCardCaseDefinitionId;
    public Guid? DefaultRetailCreditCardCaseDefinitionId
    {
        get => defaultRetailCreditCardCaseDefinitionId;
        set => SetProperty(ref defaultRetailCreditCardCaseDefinitionId, value);
    }

    /// <summary>
    /// Nothing here requires the default credit-card id to be set before this one; each id is
    /// assigned on its own.
    /// </summary>
    private Guid? secondaryRetailCreditCardCaseDefinitionId;
    public Guid? SecondaryRetailCreditCardCaseDefinitionId
    {
        get => secondaryRetailCreditCardCaseDefinitionId;
        set => SetProperty(ref secondaryRetailCreditCardCaseDefinitionId, value);
    }

    /// <summary>
    /// Null until assigned and stored as given, like the other ids.
    /// </summary>
    private Guid? defaultRetailCustomerId;
    public Guid? DefaultRetailCustomerId
    {
        get => defaultRetailCustomerId;
        set => SetProperty(ref defaultRetailCustomerId, value);
    }

    /// <summary>
    /// Nullable with no initializer, so it reads null, which is distinct from false, until
    /// something assigns it; the payment gateway flag behaves the same way.
    /// </summary>
    private bool? defaultFiscalCashRegisterEnabled;
    public bool? DefaultFiscalCashRegisterEnabled
    {
        get => defaultFiscalCashRegisterEnabled;
        set => SetProperty(ref defaultFiscalCashRegisterEnabled, value);
    }

    /// <summary>
    /// Brand and model are plain strings with no link between them in this class; setting one
    /// neither clears nor checks the other.
    /// </summary>
    private string defaultFiscalCashRegisterBrand;
    public string DefaultFiscalCashRegisterBrand
    {
        get => defaultFiscalCashRegisterBrand;
        set => SetProperty(ref defaultFiscalCashRegisterBrand, value);
    }

    private string defaultFiscalCashRegisterModel;
    public string DefaultFiscalCashRegisterModel
    {
        get => defaultFiscalCashRegisterModel;
        set => SetProperty(ref defaultFiscalCashRegisterModel, value);
    }

    /// <summary>
    /// Raw JSON text kept as a string; this class neither parses nor validates it, so malformed
    /// JSON is stored just as readily as valid JSON.
    /// </summary>
    private string defaultFiscalCashRegisterSettingsJson;
    public string DefaultFiscalCashRegisterSettingsJson
    {
        get => defaultFiscalCashRegisterSettingsJson;
        set => SetProperty(ref defaultFiscalCashRegisterSettingsJson, value);
    }

    private bool? defaultPaymentGatewayEnabled;
    public bool? DefaultPaymentGatewayEnabled
    {
        get => defaultPaymentGatewayEnabled;
        set => SetProperty(ref defaultPaymentGatewayEnabled, value);
    }

    /// <summary>
    /// Provider name and its settings JSON are stored independently of the enabled flag, so
    /// clearing the flag leaves them untouched.
    /// </summary>
    private string defaultPaymentGatewayProvider;
    public string DefaultPaymentGatewayProvider
    {
        get => defaultPaymentGatewayProvider;
        set => SetProperty(ref defaultPaymentGatewayProvider, value);
    }

    private string defaultPaymentGatewaySettingsJson;
    public string DefaultPaymentGatewaySettingsJson
    {
        get => defaultPaymentGatewaySettingsJson;
        set => SetProperty(ref defaultPaymentGatewaySettingsJson, value);
    }

    /// <summary>
    /// The numeric suffix ties each group id to the display flags, image sizes and font sizes with
    /// the same number, so all of group N's settings are the properties whose names contain GroupN.
    /// </summary>
    private Guid? frequentProductGroup1Id;
    public Guid? FrequentProductGroup1Id
    {
        get => frequentProductGroup1Id;
        set => SetProperty(ref frequentProductGroup1Id, value);
    }

    private Guid? frequentProductGroup2Id;
    public Guid? FrequentProductGroup2Id
    {
        get => frequentProductGroup2Id;
        set => SetProperty(ref frequentProductGroup2Id, value);
    }

    private Guid? frequentProductGroup3Id;
    public Guid? FrequentProductGroup3Id
    {
        get => frequentProductGroup3Id;
        set => SetProperty(ref frequentProductGroup3Id, value);
    }

    private Guid? frequentProductGroup4Id;
    public Guid? FrequentProductGroup4Id
    {
        get => frequentProductGroup4Id;
        set => SetProperty(ref frequentProductGroup4Id, value);
    }

    private Guid? frequentProductGroup5Id;
    public Guid? FrequentProductGroup5Id
    {
        get => frequentProductGroup5Id;
        set => SetProperty(ref frequentProductGroup5Id, value);
    }

    /// <summary>
    /// The four display flags (name, code, price, image) of every group start as true, so a new
    /// instance shows everything in all five groups until a flag is changed; being bool?, they can
    /// also hold null.
    /// </summary>
    private bool? frequentProductGroup1ShowProductName = true;
    public bool? FrequentProductGroup1ShowProductName
    {
        get => frequentProductGroup1ShowProductName;
        set => SetProperty(ref frequentProductGroup1ShowProductName, value);
    }

    private bool? frequentProductGroup2ShowProductName = true;
    public bool? FrequentProductGroup2ShowProductName
    {
        get => frequentProductGroup2ShowProductName;
        set => SetProperty(ref frequentProductGroup2ShowProductName, value);
    }

    private bool? frequentProductGroup3ShowProductName = true;
    public bool? FrequentProductGroup3ShowProductName
    {
        get => frequentProductGroup3ShowProductName;
        set => SetProperty(ref frequentProductGroup3ShowProductName, value);
    }

    private bool? frequentProductGroup4ShowProductName = true;
    public bool? FrequentProductGroup4ShowProductName
    {
        get => frequentProductGroup4ShowProductName;
        set => SetProperty(ref frequentProductGroup4ShowProductName, value);
    }

    private bool? frequentProductGroup5ShowProductName = true;
    public bool? FrequentProductGroup5ShowProductName
    {
        get => frequentProductGroup5ShowProductName;
        set => SetProperty(ref frequentProductGroup5ShowProductName, value);
    }

    private bool? frequentProductGroup1ShowProductCode = true;
    public bool? FrequentProductGroup1ShowProductCode
    {
        get => frequentProductGroup1ShowProductCode;
        set => SetProperty(ref frequentProductGroup1ShowProductCode, value);
    }

    private bool? frequentProductGroup2ShowProductCode = true;
    public bool? FrequentProductGroup2ShowProductCode
    {
        get => frequentProductGroup2ShowProductCode;
        set => SetProperty(ref frequentProductGroup2ShowProductCode, value);
    }

    private bool? frequentProductGroup3ShowProductCode = true;
    public bool? FrequentProductGroup3ShowProductCode
    {
        get => frequentProductGroup3ShowProductCode;
        set => SetProperty(ref frequentProductGroup3ShowProductCode, value);
    }

    private bool? frequentProductGroup4ShowProductCode = true;
    public bool? FrequentProductGroup4ShowProductCode
    {
        get => frequentProductGroup4ShowProductCode;
        set => SetProperty(ref frequentProductGroup4ShowProductCode, value);
    }

    private bool? frequentProductGroup5ShowProductCode = true;
    public bool? FrequentProductGroup5ShowProductCode
    {
        get => frequentProductGroup5ShowProductCode;
        set => SetProperty(ref frequentProductGroup5ShowProductCode, value);
    }

    private bool? frequentProductGroup1ShowProductPrice = true;
    public bool? FrequentProductGroup1ShowProductPrice
    {
        get => frequentProductGroup1ShowProductPrice;
        set => SetProperty(ref frequentProductGroup1ShowProductPrice, value);
    }

    private bool? frequentProductGroup2ShowProductPrice = true;
    public bool? FrequentProductGroup2ShowProductPrice
    {
        get => frequentProductGroup2ShowProductPrice;
        set => SetProperty(ref frequentProductGroup2ShowProductPrice, value);
    }

    private bool? frequentProductGroup3ShowProductPrice = true;
    public bool? FrequentProductGroup3ShowProductPrice
    {
        get => frequentProductGroup3ShowProductPrice;
        set => SetProperty(ref frequentProductGroup3ShowProductPrice, value);
    }

    private bool? frequentProductGroup4ShowProductPrice = true;
    public bool? FrequentProductGroup4ShowProductPrice
    {
        get => frequentProductGroup4ShowProductPrice;
        set => SetProperty(ref frequentProductGroup4ShowProductPrice, value);
    }

    private bool? frequentProductGroup5ShowProductPrice = true;
    public bool? FrequentProductGroup5ShowProductPrice
    {
        get => frequentProductGroup5ShowProductPrice;
        set => SetProperty(ref frequentProductGroup5ShowProductPrice, value);
    }

    private bool? frequentProductGroup1ShowProductImage = true;
    public bool? FrequentProductGroup1ShowProductImage
    {
        get => frequentProductGroup1ShowProductImage;
        set => SetProperty(ref frequentProductGroup1ShowProductImage, value);
    }

    private bool? frequentProductGroup2ShowProductImage = true;
    public bool? FrequentProductGroup2ShowProductImage
    {
        get => frequentProductGroup2ShowProductImage;
        set => SetProperty(ref frequentProductGroup2ShowProductImage, value);
    }

    private bool? frequentProductGroup3ShowProductImage = true;
    public bool? FrequentProductGroup3ShowProductImage
    {
        get => frequentProductGroup3ShowProductImage;
        set => SetProperty(ref frequentProductGroup3ShowProductImage, value);
    }

    private bool? frequentProductGroup4ShowProductImage = true;
    public bool? FrequentProductGroup4ShowProductImage
    {
        get => frequentProductGroup4ShowProductImage;
        set => SetProperty(ref frequentProductGroup4ShowProductImage, value);
    }

    private bool? frequentProductGroup5ShowProductImage = true;
    public bool? FrequentProductGroup5ShowProductImage
    {
        get => frequentProductGroup5ShowProductImage;
        set => SetProperty(ref frequentProductGroup5ShowProductImage, value);
    }

    /// <summary>
    /// Size fields start null, and the normalizer runs only inside the setter, so the getter
    /// returns null until the property is first assigned and never returns null after that.
    /// </summary>
    private int? frequentProductGroup1ImageWidth;
    public int? FrequentProductGroup1ImageWidth
    {
        get => frequentProductGroup1ImageWidth;
        // The value is normalized before SetProperty sees it, so the clamped value is what gets
        // stored. For example, assigning 30 stores 64, 600 stores 512, 200 stores 200 and null
        // stores 90.
        set => SetProperty(ref frequentProductGroup1ImageWidth, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup1ImageHeight;
    public int? FrequentProductGroup1ImageHeight
    {
        get => frequentProductGroup1ImageHeight;
        // Height is clamped independently of width, so the ratio is not preserved: width 600 with
        // height 100 is stored as 512 and 100.
        set => SetProperty(ref frequentProductGroup1ImageHeight, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup1ProductNameFontSize;
    public int? FrequentProductGroup1ProductNameFontSize
    {
        get => frequentProductGroup1ProductNameFontSize;
        // Font sizes go through the font normalizer instead: 5 becomes 8, 100 becomes 72, null
        // becomes 11, and 14 is stored unchanged.
        set => SetProperty(ref frequentProductGroup1ProductNameFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup1ProductCodeFontSize;
    public int? FrequentProductGroup1ProductCodeFontSize
    {
        get => frequentProductGroup1ProductCodeFontSize;
        set => SetProperty(ref frequentProductGroup1ProductCodeFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup1ProductPriceFontSize;
    public int? FrequentProductGroup1ProductPriceFontSize
    {
        get => frequentProductGroup1ProductPriceFontSize;
        set => SetProperty(ref frequentProductGroup1ProductPriceFontSize, NormalizeRetailFontSize(value));
    }

    /// <summary>
    /// Groups 2 to 5 repeat the group 1 pattern exactly, with two image dimensions through the
    /// image normalizer and three font sizes through the font normalizer.
    /// </summary>
    private int? frequentProductGroup2ImageWidth;
    public int? FrequentProductGroup2ImageWidth
    {
        get => frequentProductGroup2ImageWidth;
        set => SetProperty(ref frequentProductGroup2ImageWidth, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup2ImageHeight;
    public int? FrequentProductGroup2ImageHeight
    {
        get => frequentProductGroup2ImageHeight;
        set => SetProperty(ref frequentProductGroup2ImageHeight, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup2ProductNameFontSize;
    public int? FrequentProductGroup2ProductNameFontSize
    {
        get => frequentProductGroup2ProductNameFontSize;
        set => SetProperty(ref frequentProductGroup2ProductNameFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup2ProductCodeFontSize;
    public int? FrequentProductGroup2ProductCodeFontSize
    {
        get => frequentProductGroup2ProductCodeFontSize;
        set => SetProperty(ref frequentProductGroup2ProductCodeFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup2ProductPriceFontSize;
    public int? FrequentProductGroup2ProductPriceFontSize
    {
        get => frequentProductGroup2ProductPriceFontSize;
        set => SetProperty(ref frequentProductGroup2ProductPriceFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup3ImageWidth;
    public int? FrequentProductGroup3ImageWidth
    {
        get => frequentProductGroup3ImageWidth;
        set => SetProperty(ref frequentProductGroup3ImageWidth, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup3ImageHeight;
    public int? FrequentProductGroup3ImageHeight
    {
        get => frequentProductGroup3ImageHeight;
        set => SetProperty(ref frequentProductGroup3ImageHeight, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup3ProductNameFontSize;
    public int? FrequentProductGroup3ProductNameFontSize
    {
        get => frequentProductGroup3ProductNameFontSize;
        set => SetProperty(ref frequentProductGroup3ProductNameFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup3ProductCodeFontSize;
    public int? FrequentProductGroup3ProductCodeFontSize
    {
        get => frequentProductGroup3ProductCodeFontSize;
        set => SetProperty(ref frequentProductGroup3ProductCodeFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup3ProductPriceFontSize;
    public int? FrequentProductGroup3ProductPriceFontSize
    {
        get => frequentProductGroup3ProductPriceFontSize;
        set => SetProperty(ref frequentProductGroup3ProductPriceFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup4ImageWidth;
    public int? FrequentProductGroup4ImageWidth
    {
        get => frequentProductGroup4ImageWidth;
        set => SetProperty(ref frequentProductGroup4ImageWidth, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup4ImageHeight;
    public int? FrequentProductGroup4ImageHeight
    {
        get => frequentProductGroup4ImageHeight;
        set => SetProperty(ref frequentProductGroup4ImageHeight, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup4ProductNameFontSize;
    public int? FrequentProductGroup4ProductNameFontSize
    {
        get => frequentProductGroup4ProductNameFontSize;
        set => SetProperty(ref frequentProductGroup4ProductNameFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup4ProductCodeFontSize;
    public int? FrequentProductGroup4ProductCodeFontSize
    {
        get => frequentProductGroup4ProductCodeFontSize;
        set => SetProperty(ref frequentProductGroup4ProductCodeFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup4ProductPriceFontSize;
    public int? FrequentProductGroup4ProductPriceFontSize
    {
        get => frequentProductGroup4ProductPriceFontSize;
        set => SetProperty(ref frequentProductGroup4ProductPriceFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup5ImageWidth;
    public int? FrequentProductGroup5ImageWidth
    {
        get => frequentProductGroup5ImageWidth;
        set => SetProperty(ref frequentProductGroup5ImageWidth, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup5ImageHeight;
    public int? FrequentProductGroup5ImageHeight
    {
        get => frequentProductGroup5ImageHeight;
        set => SetProperty(ref frequentProductGroup5ImageHeight, NormalizeRetailImageSize(value));
    }

    private int? frequentProductGroup5ProductNameFontSize;
    public int? FrequentProductGroup5ProductNameFontSize
    {
        get => frequentProductGroup5ProductNameFontSize;
        set => SetProperty(ref frequentProductGroup5ProductNameFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup5ProductCodeFontSize;
    public int? FrequentProductGroup5ProductCodeFontSize
    {
        get => frequentProductGroup5ProductCodeFontSize;
        set => SetProperty(ref frequentProductGroup5ProductCodeFontSize, NormalizeRetailFontSize(value));
    }

    private int? frequentProductGroup5ProductPriceFontSize;
    public int? FrequentProductGroup5ProductPriceFontSize
    {
        get => frequentProductGroup5ProductPriceFontSize;
        set => SetProperty(ref frequentProductGroup5ProductPriceFontSize, NormalizeRetailFontSize(value));
    }

    /// <summary>
    /// The device flags start as false rather than null, unlike the fiscal register and payment
    /// gateway flags.
    /// </summary>
    private bool? cashDrawerEnabled = false;
    public bool? CashDrawerEnabled
    {
        get => cashDrawerEnabled;
        set => SetProperty(ref cashDrawerEnabled, value);
    }

    /// <summary>
    /// The port name is free text; nothing here checks it against the ports present on the machine.
    /// </summary>
    private string cashDrawerPortName;
    public string CashDrawerPortName
    {
        get => cashDrawerPortName;
        set => SetProperty(ref cashDrawerPortName, value);
    }

    /// <summary>
    /// The baud rate has no normalizer, so zero, negative or null values are stored unchanged,
    /// unlike the image and font sizes.
    /// </summary>
    private int? cashDrawerBaudRate;
    public int? CashDrawerBaudRate
    {
        get => cashDrawerBaudRate;
        set => SetProperty(ref cashDrawerBaudRate, value);
    }

    /// <summary>
    /// The barcode reader settings mirror the cash drawer ones: the enabled flag defaults to false,
    /// and the port name and baud rate are stored as given.
    /// </summary>
    private bool? barcodeReaderEnabled = false;
    public bool? BarcodeReaderEnabled
    {
        get => barcodeReaderEnabled;
        set => SetProperty(ref barcodeReaderEnabled, value);
    }

    private string barcodeReaderPortName;
    public string BarcodeReaderPortName
    {
        get => barcodeReaderPortName;
        set => SetProperty(ref barcodeReaderPortName, value);
    }

    private int? barcodeReaderBaudRate;
    public int? BarcodeReaderBaudRate
    {
        get => barcodeReaderBaudRate;
        set => SetProperty(ref barcodeReaderBaudRate, value);
    }

    /// <summary>
    /// Maps an optional pixel size into the closed range 64 to 512 and substitutes 90 for null. It
    /// is static and depends only on its argument, so every group's width and height setters share
    /// it.
    /// </summary>
    private static int NormalizeRetailImageSize(int? value)
    {
        // Null is replaced before clamping; the default 90 already lies inside the range and comes
        // out unchanged.
        var resolved = value ?? 90;
        // Anything below the lower bound, including zero and negative values, becomes 64.
        if (resolved < 64)
        {
            return 64;
        }

        // The upper bound is inclusive: 512 stays 512 and 513 becomes 512.
        return resolved > 512 ? 512 : resolved;
    }

    /// <summary>
    /// Same shape as the image normalizer but for font sizes: null becomes 11, and the result is
    /// clamped to the range 8 through 72 inclusive.
    /// </summary>
    private static int NormalizeRetailFontSize(int? value)
    {
        var resolved = value ?? 11;
        // Zero and negative sizes also land here and come out as 8.
        if (resolved < 8)
        {
            return 8;
        }

        // For example, 72 returns 72, 73 returns 72 and 40 returns 40.
        return resolved > 72 ? 72 : resolved;
    }
}
