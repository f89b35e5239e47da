/*
 * Holds retail-sale defaults, fiscal cash register and payment gateway options, and display
 * options for five frequent product groups. Every property is nullable and none has an
 * initializer, so a new instance has every value null; unlike InvoiceSettings, which fills in
 * SalesInvoice and Cash, it supplies no defaults of its own, so callers must handle null for each
 * of them. The five groups repeat the same set of fields, numbered 1 to 5, rather than using a
 * collection, so adding a sixth group means adding each field again.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Settings;

public sealed class RetailSettings
{
    /// <summary>
    /// No default is set, so this stays null until assigned, unlike
    /// InvoiceSettings.DefaultReceiptType.
    /// </summary>
    public string DefaultRetailReceiptType
    {
        get;
        set;
    }

    public string DefaultRetailPaymentType
    {
        get;
        set;
    }

    public string DefaultRetailShipmentStatus
    {
        get;
        set;
    }

    /// <summary>
    /// Cash and two credit card case definition ids are kept separately, each null until assigned.
    /// </summary>
    public int? DefaultRetailCashCaseDefinitionId
    {
        get;
        set;
    }

    public int? DefaultRetailCreditCardCaseDefinitionId
    {
        get;
        set;
    }

    public int? SecondaryRetailCreditCardCaseDefinitionId
    {
        get;
        set;
    }

    /// <summary>
    /// Null until assigned; the class holds only an id, not a customer.
    /// </summary>
    public int? DefaultRetailCustomerId
    {
        get;
        set;
    }

    /// <summary>
    /// Nullable bool, so it has three states: true, false and never set.
    /// </summary>
    public bool? DefaultFiscalCashRegisterEnabled
    {
        get;
        set;
    }

    public string DefaultFiscalCashRegisterBrand
    {
        get;
        set;
    }

    public string DefaultFiscalCashRegisterModel
    {
        get;
        set;
    }

    /// <summary>
    /// Held as raw JSON text; this class does not parse or check it.
    /// </summary>
    public string DefaultFiscalCashRegisterSettingsJson
    {
        get;
        set;
    }

    public bool? DefaultPaymentGatewayEnabled
    {
        get;
        set;
    }

    public string DefaultPaymentGatewayProvider
    {
        get;
        set;
    }

    /// <summary>
    /// Like the cash register settings, held as unparsed JSON text beside an enabled flag and a
    /// provider name.
    /// </summary>
    public string DefaultPaymentGatewaySettingsJson
    {
        get;
        set;
    }

    /// <summary>
    /// Ids of the five frequent product groups, numbered 1 to 5; the same number ties each id to
    /// its ShowProductName, ShowProductCode, ShowProductPrice, ShowProductImage and size fields
    /// below.
    /// </summary>
    public int? FrequentProductGroup1Id
    {
        get;
        set;
    }

    public int? FrequentProductGroup2Id
    {
        get;
        set;
    }

    public int? FrequentProductGroup3Id
    {
        get;
        set;
    }

    public int? FrequentProductGroup4Id
    {
        get;
        set;
    }

    public int? FrequentProductGroup5Id
    {
        get;
        set;
    }

    /// <summary>
    /// The show flags follow, grouped by flag rather than by group: names for groups 1 to 5, then
    /// codes, prices and images.
    /// </summary>
    public bool? FrequentProductGroup1ShowProductName
    {
        get;
        set;
    }

    public bool? FrequentProductGroup2ShowProductName
    {
        get;
        set;
    }

    public bool? FrequentProductGroup3ShowProductName
    {
        get;
        set;
    }

    public bool? FrequentProductGroup4ShowProductName
    {
        get;
        set;
    }

    public bool? FrequentProductGroup5ShowProductName
    {
        get;
        set;
    }

    public bool? FrequentProductGroup1ShowProductCode
    {
        get;
        set;
    }

    public bool? FrequentProductGroup2ShowProductCode
    {
        get;
        set;
    }

    public bool? FrequentProductGroup3ShowProductCode
    {
        get;
        set;
    }

    public bool? FrequentProductGroup4ShowProductCode
    {
        get;
        set;
    }

    public bool? FrequentProductGroup5ShowProductCode
    {
        get;
        set;
    }

    public bool? FrequentProductGroup1ShowProductPrice
    {
        get;
        set;
    }

    public bool? FrequentProductGroup2ShowProductPrice
    {
        get;
        set;
    }

    public bool? FrequentProductGroup3ShowProductPrice
    {
        get;
        set;
    }

    public bool? FrequentProductGroup4ShowProductPrice
    {
        get;
        set;
    }

    public bool? FrequentProductGroup5ShowProductPrice
    {
        get;
        set;
    }

    public bool? FrequentProductGroup1ShowProductImage
    {
        get;
        set;
    }

    public bool? FrequentProductGroup2ShowProductImage
    {
        get;
        set;
    }

    public bool? FrequentProductGroup3ShowProductImage
    {
        get;
        set;
    }

    public bool? FrequentProductGroup4ShowProductImage
    {
        get;
        set;
    }

    public bool? FrequentProductGroup5ShowProductImage
    {
        get;
        set;
    }

    /// <summary>
    /// From here the sizes are grouped by group instead: width, height and three font sizes for
    /// group 1, then the same five for groups 2 to 5.
    /// </summary>
    public int? FrequentProductGroup1ImageWidth
    {
        get;
        set;
    }

    public int? FrequentProductGroup1ImageHeight
    {
        get;
        set;
    }

    public int? FrequentProductGroup1ProductNameFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup1ProductCodeFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup1ProductPriceFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup2ImageWidth
    {
        get;
        set;
    }

    public int? FrequentProductGroup2ImageHeight
    {
        get;
        set;
    }

    public int? FrequentProductGroup2ProductNameFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup2ProductCodeFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup2ProductPriceFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup3ImageWidth
    {
        get;
        set;
    }

    public int? FrequentProductGroup3ImageHeight
    {
        get;
        set;
    }

    public int? FrequentProductGroup3ProductNameFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup3ProductCodeFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup3ProductPriceFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup4ImageWidth
    {
        get;
        set;
    }

    public int? FrequentProductGroup4ImageHeight
    {
        get;
        set;
    }

    public int? FrequentProductGroup4ProductNameFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup4ProductCodeFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup4ProductPriceFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup5ImageWidth
    {
        get;
        set;
    }

    public int? FrequentProductGroup5ImageHeight
    {
        get;
        set;
    }

    public int? FrequentProductGroup5ProductNameFontSize
    {
        get;
        set;
    }

    public int? FrequentProductGroup5ProductCodeFontSize
    {
        get;
        set;
    }

    /// <summary>
    /// Last of the 25 numbered size fields; a group left null here has no size given.
    /// </summary>
    public int? FrequentProductGroup5ProductPriceFontSize
    {
        get;
        set;
    }
}
