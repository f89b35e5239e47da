/*
 * Input model for creating a product: bindable properties, a default date and FluentValidation
 * rules. InitializeAsync awaits the base setup. When Id is still Guid.Empty, it then gives
 * PriceModificationDate today's date, and finally it installs the rule set. The stored prices
 * (Price1 to Price5 and BuyPrice) exclude VAT. Each has a paired WithVat property that adds the
 * Vat percentage on read and removes it on write. Changing a stored price or Vat raises
 * OnPropertyChanged for the affected WithVat properties, so both views of a price stay announced
 * together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products
{
    public class CreateProductInput :  ValidatableDto<Guid>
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
            // Only an Id of Guid.Empty gets the default date. With a non-empty Id, whatever date
            // is present is left as it is.
            if (Id.Equals(Guid.Empty))
            {
                if (!PriceModificationDate.HasValue)
                {
                    // DateTime.Today is the local date at midnight.
                    PriceModificationDate=DateTime.Today;
                }
            }

            // The rules are rebuilt on every call and replace the previous ValidatorService.
            InlineValidator<CreateProductInput> validator = new();
            validator.RuleFor(x => x.ProductGroupId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductGroupId"]));
            validator.RuleFor(x => x.ProductBrandId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductBrandId"]));
            // NotEmpty fails on null and on 0, the decimal default, and GreaterThan(0) also
            // rejects negative prices. WithMessage applies only to the GreaterThan check just
            // before it, so NotEmpty keeps its default FluentValidation message. BuyPrice below
            // follows the same pattern.
            validator.RuleFor(x => x.Price1).NotEmpty().GreaterThan(0).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Price1"]));
            validator.RuleFor(x => x.BuyPrice).NotEmpty().GreaterThan(0).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BuyPrice"]));
            validator.RuleFor(x => x.UnitType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UnitType"]));
            // For an int, NotEmpty treats 0 as empty, so this rule rejects both a null Vat and a
            // Vat of 0.
            validator.RuleFor(x => x.Vat).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Vat"]));
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            ValidatorService = new ValidatorService<CreateProductInput>(validator, this);
        }

        public string ProductName
        {
            get => productName;
            // Values are trimmed on set, so leading and trailing spaces never reach the field, and
            // null stays null. ShortName and ProductCode do the same.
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
                // SetProperty returns true only when the value actually changed, and only then is
                // Price1WithVat announced. Price2 to Price5 and BuyPrice follow the same pattern.
                if (SetProperty(ref price1, value))
                {
                    OnPropertyChanged(nameof(Price1WithVat));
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
                    OnPropertyChanged(nameof(Price2WithVat));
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
                    OnPropertyChanged(nameof(Price3WithVat));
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
                    OnPropertyChanged(nameof(Price4WithVat));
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
                    OnPropertyChanged(nameof(Price5WithVat));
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
                    OnPropertyChanged(nameof(BuyPriceWithVat));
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
                // A new rate changes every VAT-inclusive price while the stored prices stay the
                // same, so all six WithVat properties are announced.
                if (SetProperty(ref vat, value))
                {
                    OnPropertyChanged(nameof(Price1WithVat));
                    OnPropertyChanged(nameof(Price2WithVat));
                    OnPropertyChanged(nameof(Price3WithVat));
                    OnPropertyChanged(nameof(Price4WithVat));
                    OnPropertyChanged(nameof(Price5WithVat));
                    OnPropertyChanged(nameof(BuyPriceWithVat));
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

        public decimal? Price1WithVat
        {
            // This reads the field, not the property. With price1 = 100 and Vat = 18, it returns
            // 100 + 1800 / 100 = 118.
            get =>  CalculatePriceWithVat(price1);
            // It assigns through Price1 so that both change notices fire. With Vat = 18, setting
            // 118 stores 118 / 1.18 = 100.
            set => Price1=CalculatePriceWithoutVat(value);
        }

        public decimal? Price2WithVat
        {
            get => CalculatePriceWithVat(price2);
            set => Price2=CalculatePriceWithoutVat(value);
        }

        public decimal? Price3WithVat
        {
            get => CalculatePriceWithVat(price3);
            set => Price3=CalculatePriceWithoutVat(value);
        }

        public decimal? Price4WithVat
        {
            get => CalculatePriceWithVat(price4);
            set => Price4=CalculatePriceWithoutVat(value);
        }

        public decimal? Price5WithVat
        {
            get => CalculatePriceWithVat(price5);
            set => Price5=CalculatePriceWithoutVat(value);
        }

        public decimal? BuyPriceWithVat
        {
            get => CalculatePriceWithVat(buyPrice);
            set => BuyPrice=CalculatePriceWithoutVat(value);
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
        /// The lifted arithmetic returns null if either value or vat is null, so an unset rate
        /// gives no VAT-inclusive price. value * vat is already decimal, so the division by 100
        /// keeps fractions: 10 at a rate of 8 gives 10 + 80 / 100 = 10.8.
        /// </summary>
        private decimal? CalculatePriceWithVat(decimal? value)
        {
            return value + (value * vat / 100);
        }

        private decimal? CalculatePriceWithoutVat(decimal? value)
        {
            // A null rate counts as 0 here, so the value is stored unchanged. The 100m keeps the
            // division in decimal; an int rate divided by int 100 would give 0 for any rate below
            // 100. The denominator is 0 only when Vat is -100 (1 + (-1)). In that case the value
            // is returned as it is, and a null value stays null.
            var denominator=1+(vat??0)/100m;
            return denominator != 0 ? value / denominator : value;
        }
    }
}
