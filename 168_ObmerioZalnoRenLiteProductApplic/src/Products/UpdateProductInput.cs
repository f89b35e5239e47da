/*
 * Editable product model holding six net prices (Price1 to Price5 and BuyPrice) and a VAT rate.
 * Each price is also exposed as a gross WithVat view that is computed on demand. Setting a gross
 * price converts it back to net and stores only the net value. Changing a net price or the rate
 * raises notifications for the dependent gross properties so bound views refresh. InitializeAsync
 * fills in a price date for new records and builds the validation rules.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

public class UpdateProductInput : ValidatableDto<Guid>
{
    private string productName;
    private string shortName;
    private string productStatu;
    private string productCode;
    private Guid? productGroupId;
    private string productGroupName;
    private string specialCode2;
    private string specialCode1;
    private string remark2;
    private string remark1;
    private bool? isMadeInTurkey;
    private DateTime? priceModificationDate;
    private string foreColor;
    private string backColor;
    private bool? sendToScale;
    private string scalePriceLookUp;
    private string barcodeNumber;
    private string additionalBarcodeNumbers;
    private int? order;
    private bool? showAtRetail;
    private int? vat;
    private bool? isRetailFavorite;
    private decimal? buyPrice;
    private decimal? price5;
    private decimal? price4;
    private decimal? price3;
    private decimal? price2;
    private decimal? price1;
    private string unitType;
    private Guid? productBrandId;
    private string productBrandName;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // An empty Id marks a record that has not been saved. Only then is a missing
        // PriceModificationDate set to today, so existing products keep their stored date.
        if (Id == Guid.Empty)
        {
            if (!PriceModificationDate.HasValue)
            {
                PriceModificationDate = DateTime.Today;
            }
        }

        var v = new InlineValidator<UpdateProductInput>();

        // NotEmpty on a nullable Guid rejects both null and Guid.Empty.
        v.RuleFor(x => x.ProductGroupId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductGroupId"]));

        v.RuleFor(x => x.ProductBrandId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductBrandId"]));

        // NotEmpty on a nullable decimal rejects null and zero, and GreaterThan(0) also rejects
        // negatives. WithMessage attaches the localized text only to GreaterThan, the last
        // validator in the chain, so NotEmpty failures show FluentValidation's default message.
        // BuyPrice is set up the same way.
        v.RuleFor(x => x.Price1)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Price1"]));

        v.RuleFor(x => x.BuyPrice)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BuyPrice"]));

        v.RuleFor(x => x.UnitType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UnitType"]));

        // NotEmpty on a nullable int treats 0 as empty, so a zero VAT rate fails validation even
        // though both price conversions accept it.
        v.RuleFor(x => x.Vat)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Vat"]));

        v.RuleFor(x => x.ProductName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));

        base.ValidatorService = new ValidatorService<UpdateProductInput>(v, this);
    }

    /// <summary>
    /// Trimming here means a name of only spaces becomes empty and fails the NotEmpty rule.
    /// </summary>
    public string ProductName
    {
        get => productName;
        set => SetProperty(ref productName, value?.Trim());
    }

    public string ShortName
    {
        get => shortName;
        set => SetProperty(ref shortName, value?.Trim());
    }

    public string ProductStatu
    {
        get => productStatu;
        set => SetProperty(ref productStatu, value);
    }

    public string UnitType
    {
        get => unitType;
        set => SetProperty(ref unitType, value);
    }

    public decimal? Price1
    {
        get => price1;
        set
        {
            // The gross property is announced only when SetProperty reports that the net value
            // changed. Price2 to Price5 and BuyPrice follow the same pattern.
            if (SetProperty(ref price1, value))
            {
                OnPropertyChanged("Price1WithVat");
            }
        }
    }

    public decimal? Price2
    {
        get => price2;
        set
        {
            if (SetProperty(ref price2, value))
            {
                OnPropertyChanged("Price2WithVat");
            }
        }
    }

    public decimal? Price3
    {
        get => price3;
        set
        {
            if (SetProperty(ref price3, value))
            {
                OnPropertyChanged("Price3WithVat");
            }
        }
    }

    public decimal? Price4
    {
        get => price4;
        set
        {
            if (SetProperty(ref price4, value))
            {
                OnPropertyChanged("Price4WithVat");
            }
        }
    }

    public decimal? Price5
    {
        get => price5;
        set
        {
            if (SetProperty(ref price5, value))
            {
                OnPropertyChanged("Price5WithVat");
            }
        }
    }

    public decimal? BuyPrice
    {
        get => buyPrice;
        set
        {
            if (SetProperty(ref buyPrice, value))
            {
                OnPropertyChanged("BuyPriceWithVat");
            }
        }
    }

    public Guid? ProductBrandId
    {
        get => productBrandId;
        set => SetProperty(ref productBrandId, value);
    }

    public string ProductBrandName
    {
        get => productBrandName;
        set => SetProperty(ref productBrandName, value);
    }

    public Guid? ProductGroupId
    {
        get => productGroupId;
        set => SetProperty(ref productGroupId, value);
    }

    public string ProductGroupName
    {
        get => productGroupName;
        set => SetProperty(ref productGroupName, value);
    }

    public bool? IsRetailFavorite
    {
        get => isRetailFavorite;
        set => SetProperty(ref isRetailFavorite, value);
    }

    public bool? ShowAtRetail
    {
        get => showAtRetail;
        set => SetProperty(ref showAtRetail, value);
    }

    public int? Order
    {
        get => order;
        set => SetProperty(ref order, value);
    }

    public string BarcodeNumber
    {
        get => barcodeNumber;
        set => SetProperty(ref barcodeNumber, value);
    }

    public string AdditionalBarcodeNumbers
    {
        get => additionalBarcodeNumbers;
        set => SetProperty(ref additionalBarcodeNumbers, value);
    }

    public string ScalePriceLookUp
    {
        get => scalePriceLookUp;
        set => SetProperty(ref scalePriceLookUp, value);
    }

    public bool? SendToScale
    {
        get => sendToScale;
        set => SetProperty(ref sendToScale, value);
    }

    public int? Vat
    {
        get => vat;
        set
        {
            // Every gross price depends on the rate, so all six WithVat properties are announced
            // whenever it changes.
            if (SetProperty(ref vat, value))
            {
                OnPropertyChanged("Price1WithVat");
                OnPropertyChanged("Price2WithVat");
                OnPropertyChanged("Price3WithVat");
                OnPropertyChanged("Price4WithVat");
                OnPropertyChanged("Price5WithVat");
                OnPropertyChanged("BuyPriceWithVat");
            }
        }
    }

    public string BackColor
    {
        get => backColor;
        set => SetProperty(ref backColor, value);
    }

    public string ForeColor
    {
        get => foreColor;
        set => SetProperty(ref foreColor, value);
    }

    public string ProductCode
    {
        get => productCode;
        set => SetProperty(ref productCode, value?.Trim());
    }

    public DateTime? PriceModificationDate
    {
        get => priceModificationDate;
        set => SetProperty(ref priceModificationDate, value);
    }

    public bool? IsMadeInTurkey
    {
        get => isMadeInTurkey;
        set => SetProperty(ref isMadeInTurkey, value);
    }

    /// <summary>
    /// A read converts the stored net price to gross. A write goes through Price1, so only the net
    /// value is kept and Price1's setter raises this property's notification. Example: with Vat 18,
    /// assigning 118 stores 100, and reading it back gives 118.
    /// </summary>
    public decimal? Price1WithVat
    {
        get => CalculatePriceWithVat(price1);
        set => Price1 = CalculatePriceWithoutVat(value);
    }

    public decimal? Price2WithVat
    {
        get => CalculatePriceWithVat(price2);
        set => Price2 = CalculatePriceWithoutVat(value);
    }

    public decimal? Price3WithVat
    {
        get => CalculatePriceWithVat(price3);
        set => Price3 = CalculatePriceWithoutVat(value);
    }

    public decimal? Price4WithVat
    {
        get => CalculatePriceWithVat(price4);
        set => Price4 = CalculatePriceWithoutVat(value);
    }

    public decimal? Price5WithVat
    {
        get => CalculatePriceWithVat(price5);
        set => Price5 = CalculatePriceWithoutVat(value);
    }

    public decimal? BuyPriceWithVat
    {
        get => CalculatePriceWithVat(buyPrice);
        set => BuyPrice = CalculatePriceWithoutVat(value);
    }

    public string Remark1
    {
        get => remark1;
        set => SetProperty(ref remark1, value);
    }

    public string Remark2
    {
        get => remark2;
        set => SetProperty(ref remark2, value);
    }

    public string SpecialCode1
    {
        get => specialCode1;
        set => SetProperty(ref specialCode1, value);
    }

    public string SpecialCode2
    {
        get => specialCode2;
        set => SetProperty(ref specialCode2, value);
    }

    /// <summary>
    /// Uses lifted nullable arithmetic, so a null price or a null vat gives null. Example: 100 +
    /// 100 * 18 / 100 = 118. No rounding is applied.
    /// </summary>
    private decimal? CalculatePriceWithVat(decimal? value)
    {
        return value + value * (decimal?)vat / 100;
    }

    private decimal? CalculatePriceWithoutVat(decimal? value)
    {
        // A missing vat counts as 0 here, so num is 1 and the value passes through unchanged.
        // Example: Vat 18 gives num 1.18, and 118 / 1.18 = 100.
        decimal num = 1 + (decimal)vat.GetValueOrDefault() / 100;
        // num is zero only for a rate of -100, and this check returns the input unchanged instead
        // of dividing by zero.
        if (num == 0)
        {
            return value;
        }

        return value / num;
    }
}
