/*
 * Carries the editable fields of a product for an add or edit form: prices, brand and group ids
 * with display names, barcodes, scale and VAT data, colours, remarks and codes. Every setter goes
 * through SetProperty, and ProductName and ProductCode are trimmed first. InitializeAsync awaits
 * the base setup, then fills in today's date as the price change date when Id is 0 and none is
 * set. It then builds the required-field rules and stores them with this instance in
 * ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

public class AddOrEditProductDto : ValidatableDto<int> {

    #region Properties

    private string productName;

    public string ProductName {
        get => productName;
        // Trimming happens before SetProperty, so surrounding spaces never reach the field. A name
        // of only spaces becomes empty and fails the required ProductName rule.
        set => SetProperty(ref productName, value?.Trim());
    }

    private string unitType;

    public string UnitType {
        get => unitType;
        // Required through NotEmpty, which fails on null, empty or whitespace. The value is not
        // trimmed, so surrounding spaces are kept.
        set => SetProperty(ref unitType, value);
    }

    private decimal? price1;

    /// <summary>
    /// Required and must be positive. NotEmpty fails on null and 0, while GreaterThan(0M) fails on
    /// 0 and negatives and skips null. So null gives one error, 0 gives two and -5 gives one.
    /// WithMessage sets the localized text only on GreaterThan, the rule just before it, and
    /// NotEmpty keeps its default message.
    /// </summary>
    public decimal? Price1 {
        get => price1;
        set => SetProperty(ref price1, value);
    }

    private decimal? price2;

    public decimal? Price2 {
        get => price2;
        set => SetProperty(ref price2, value);
    }

    private decimal? price3;

    public decimal? Price3 {
        get => price3;
        set => SetProperty(ref price3, value);
    }

    private decimal? price4;

    public decimal? Price4 {
        get => price4;
        set => SetProperty(ref price4, value);
    }

    private decimal? price5;

    public decimal? Price5 {
        get => price5;
        set => SetProperty(ref price5, value);
    }

    private decimal? buyPrice;

    /// <summary>
    /// Validated the same way as Price1: required, and it must be greater than 0. Price2 to Price5
    /// have no rules and may stay null.
    /// </summary>
    public decimal? BuyPrice {
        get => buyPrice;
        set => SetProperty(ref buyPrice, value);
    }

    private int? productBrandId;

    /// <summary>
    /// Required. For int?, NotEmpty fails on null and also on 0, the default value, so a brand id
    /// of 0 is rejected the same as a missing one.
    /// </summary>
    public int? ProductBrandId {
        get => productBrandId;
        set => SetProperty(ref productBrandId, value);
    }

    private string productBrandName;

    /// <summary>
    /// No rule checks the name; only ProductBrandId is required.
    /// </summary>
    public string ProductBrandName {
        get => productBrandName;
        set => SetProperty(ref productBrandName, value);
    }

    private int? productGroupId;

    /// <summary>
    /// Required under the same NotEmpty rule as ProductBrandId, so null and 0 both fail.
    /// </summary>
    public int? ProductGroupId {
        get => productGroupId;
        set => SetProperty(ref productGroupId, value);
    }

    private string productGroupName;

    public string ProductGroupName {
        get => productGroupName;
        set => SetProperty(ref productGroupName, value);
    }

    private bool? isRetailFavorite;

    public bool? IsRetailFavorite {
        get => isRetailFavorite;
        set => SetProperty(ref isRetailFavorite, value);
    }

    private bool? showAtRetail;

    public bool? ShowAtRetail {
        get => showAtRetail;
        set => SetProperty(ref showAtRetail, value);
    }

    private int? order;

    public int? Order {
        get => order;
        set => SetProperty(ref order, value);
    }

    private string barcodeNumber;

    public string BarcodeNumber {
        get => barcodeNumber;
        set => SetProperty(ref barcodeNumber, value);
    }

    private string additionalBarcodeNumbers;

    public string AdditionalBarcodeNumbers {
        get => additionalBarcodeNumbers;
        set => SetProperty(ref additionalBarcodeNumbers, value);
    }

    private string scalePriceLookUp;

    public string ScalePriceLookUp {
        get => scalePriceLookUp;
        set => SetProperty(ref scalePriceLookUp, value);
    }

    private bool? sendToScale;

    public bool? SendToScale {
        get => sendToScale;
        set => SetProperty(ref sendToScale, value);
    }

    private int? vat;

    /// <summary>
    /// Required through NotEmpty, which treats 0 as empty. A VAT value of 0 therefore fails
    /// validation just like null.
    /// </summary>
    public int? Vat {
        get => vat;
        set => SetProperty(ref vat, value);
    }

    private string backColor;

    public string BackColor {
        get => backColor;
        set => SetProperty(ref backColor, value);
    }

    private string foreColor;

    public string ForeColor {
        get => foreColor;
        set => SetProperty(ref foreColor, value);
    }

    private string productCode;

    public string ProductCode {
        get => productCode;
        // Trimmed like ProductName, but no rule checks ProductCode, so null or empty values pass.
        set => SetProperty(ref productCode, value?.Trim());
    }

    private DateTime? priceModificationDate;

    public DateTime? PriceModificationDate {
        get => priceModificationDate;
        set => SetProperty(ref priceModificationDate, value);
    }

    private bool? isMadeInTurkey;

    public bool? IsMadeInTurkey {
        get => isMadeInTurkey;
        set => SetProperty(ref isMadeInTurkey, value);
    }

    private string remark1;

    public string Remark1 {
        get => remark1;
        set => SetProperty(ref remark1, value);
    }

    private string remark2;

    public string Remark2 {
        get => remark2;
        set => SetProperty(ref remark2, value);
    }

    private string specialCode1;

    public string SpecialCode1 {
        get => specialCode1;
        set => SetProperty(ref specialCode1, value);
    }

    private string specialCode2;

    public string SpecialCode2 {
        get => specialCode2;
        set => SetProperty(ref specialCode2, value);
    }

    #endregion

    #region Supers

    /// <summary>
    /// Sınıfı hazırlar.
    /// </summary>
    public override async Task InitializeAsync() {

        // Base setup is awaited first. The date default and the rule building below run only after
        // it completes.
        await base.InitializeAsync();

        // Eğer yeni bir kayıt ise fiyat değişimi oluş. bugüne ayarla.
        if (Id.Equals(0)) {
            // A date that is already set is kept. When Id is not 0, a null date stays null.
            // DateTime.Today gives the local date at midnight with no time part.
            if (!PriceModificationDate.HasValue) {
                PriceModificationDate = DateTime.Today;
            }
        }

        // Validasyon kurallarının tanımlandığı FluentValidator objesi
        var validator = new InlineValidator<AddOrEditProductDto>();

        // ProductGroup zorunlu
        validator.RuleFor(x => x.ProductGroupId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductGroupId"]));

        // Product Brand zorunlu
        validator.RuleFor(x => x.ProductBrandId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductBrandId"]));

        // Price1 zorunlu
        validator.RuleFor(x => x.Price1)
            .NotEmpty()
            .GreaterThan(0M)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Price1"]));

        // Buy Price zorunlu
        validator.RuleFor(x => x.BuyPrice)
            .NotEmpty()
            .GreaterThan(0M)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BuyPrice"]));

        // Unit Type zorunlu
        validator.RuleFor(x => x.UnitType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UnitType"]));

        // Vat zorunlu
        validator.RuleFor(x => x.Vat)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Vat"]));

        // Product Name zorunlu
        validator.RuleFor(x => x.ProductName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));


        // Özel validator atama
        ValidatorService = new ValidatorService<AddOrEditProductDto>(validator, this);
    }

    #endregion

}
