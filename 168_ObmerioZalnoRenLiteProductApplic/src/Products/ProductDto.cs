/*
 * Holds one product's editable data and raises change notifications so bound views stay current.
 * Its validation rules exist only after InitializeAsync has run. Six stored prices (Price1–Price5
 * and BuyPrice) are kept without VAT. Matching WithVat properties add the Vat percentage on read
 * and remove it on write, and the Display properties choose between the stored and VAT-included
 * value according to UseVatIncludedPriceDisplay. Whenever a price, Vat or that flag changes, the
 * setters also raise notifications for every derived property that depends on it, because those
 * derived values have no backing fields of their own.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products
{
    /// <summary>
    /// Validatable, change-notifying DTO keyed by Guid; almost every property writes through
    /// SetProperty so that bindings hear about the change.
    /// </summary>
    public class ProductDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Backing fields for the notifying properties; assign them only through the property
        /// setters, or no change notification is raised.
        /// </summary>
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
        private decimal? outputQuantity;
        private decimal? inputQuantity;
        private decimal? balanceQuantity;
        private decimal? totalBuyAmount;
        private decimal? totalSellAmount;
        private decimal? totalBalanceAmount;
        private decimal? brutProfitRate;
        private Guid? productBrandId;
        private string productBrandName;
        private bool? productGroupIsActive;
        private string additionalBarcodeNumbers;
        private byte[] thumbnailContent;
        /// <summary>
        /// Chooses whether the PriceNDisplay properties show the VAT-included or the stored net
        /// value; false by default.
        /// </summary>
        private bool useVatIncludedPriceDisplay;
        /// <summary>
        /// Plain auto-property that raises no change notification and is not covered by any
        /// validation rule.
        /// </summary>
        public int InternalId { get; set; }


        /// <summary>
        /// Builds the validator and attaches it to this instance, so validation has no rules until
        /// this has been awaited; the base initialization runs first.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // Resolves the application settings from the host's root service provider on every
            // initialization.
            var appSettings = HostManager.Host.Services.GetRequiredService<IApplicationSettings>();
            // A missing or null setting counts as true, so the product code stays required unless
            // the setting is explicitly false.
            var validateProductCodeUniqueness = appSettings?.GetPropertyValue<bool?>("Product_ValidateCodeUniqueness") ?? true;

            var validator = new InlineValidator<ProductDto>();

            validator.RuleFor(x => x.ProductGroupId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductGroupId"]));
            validator.RuleFor(x => x.ProductBrandId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductBrandId"]));
            // NotEmpty rejects null and 0 and GreaterThan(0) rejects negatives, so Price1 must be
            // positive; BuyPrice below follows the same pattern.
            validator.RuleFor(x => x.Price1).NotEmpty().GreaterThan(0).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Price1"]));
            validator.RuleFor(x => x.BuyPrice).NotEmpty().GreaterThan(0).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BuyPrice"]));
            validator.RuleFor(x => x.UnitType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UnitType"]));
            // NotEmpty treats the default value 0 as empty, so a VAT rate of 0 fails this rule as
            // well as null.
            validator.RuleFor(x => x.Vat).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Vat"]));
            validator.RuleFor(x => x.ProductName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));
            // The When clause gates only the NotEmpty check, using the value captured at
            // initialization; later changes to the setting take effect only after InitializeAsync
            // runs again.
            validator.RuleFor(x => x.ProductCode).NotEmpty().When(x=> validateProductCodeUniqueness).WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductCode"]));

            // Replaces any earlier validator service, so calling InitializeAsync again rebuilds
            // the rules from the current settings.
            ValidatorService = new ValidatorService<ProductDto>(validator, this);
        }
        public string ProductName { get => productName; set => SetProperty(ref productName, value); }

        public string ShortName { get => shortName; set => SetProperty(ref shortName, value); }

        public string ProductStatu { get => productStatu; set => SetProperty(ref productStatu, value); }

        public string UnitType { get => unitType; set => SetProperty(ref unitType, value); }

        /// <summary>
        /// Price1WithVat and Price1Display are computed from price1, so they are re-notified only
        /// when SetProperty reports an actual change; Price2–Price5 and BuyPrice below follow the
        /// same pattern.
        /// </summary>
        public decimal? Price1
        {
            get => price1;
            set
            {
                if (SetProperty(ref price1, value))
                {
                    OnPropertyChanged(nameof(Price1WithVat));
                    OnPropertyChanged(nameof(Price1Display));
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
                    OnPropertyChanged(nameof(Price2Display));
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
                    OnPropertyChanged(nameof(Price3Display));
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
                    OnPropertyChanged(nameof(Price4Display));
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
                    OnPropertyChanged(nameof(Price5Display));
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
                    OnPropertyChanged(nameof(BuyPriceDisplay));
                }
            }
        }

        public Guid? ProductBrandId
        {
            get => productBrandId;
            set
            {
                SetProperty(ref productBrandId, value);
            }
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

        public bool? ProductGroupIsActive
        {
            get => productGroupIsActive;
            set => SetProperty(ref productGroupIsActive, value);
        }

        public bool? IsRetailFavorite { get => isRetailFavorite; set => SetProperty(ref isRetailFavorite, value); }

        public bool? ShowAtRetail { get => showAtRetail; set => SetProperty(ref showAtRetail, value); }

        public int? Order { get => order; set => SetProperty(ref order, value); }

        public string BarcodeNumber
        {
            get => barcodeNumber;
            set
            {
                SetProperty(ref barcodeNumber, value);
            }
        }

        public string AdditionalBarcodeNumbers { get => additionalBarcodeNumbers; set => SetProperty(ref additionalBarcodeNumbers, value); }

        public string ScalePriceLookUp { get => scalePriceLookUp; set => SetProperty(ref scalePriceLookUp, value); }

        public bool? SendToScale { get => sendToScale; set => SetProperty(ref sendToScale, value); }

        /// <summary>
        /// All six WithVat values and all six Display values depend on the rate, so each one is
        /// re-notified whenever the rate actually changes.
        /// </summary>
        public int? Vat
        {
            get => vat;
            set
            {
                if (SetProperty(ref vat, value))
                {
                    OnPropertyChanged(nameof(Price1WithVat));
                    OnPropertyChanged(nameof(Price2WithVat));
                    OnPropertyChanged(nameof(Price3WithVat));
                    OnPropertyChanged(nameof(Price4WithVat));
                    OnPropertyChanged(nameof(Price5WithVat));
                    OnPropertyChanged(nameof(BuyPriceWithVat));
                    OnPropertyChanged(nameof(Price1Display));
                    OnPropertyChanged(nameof(Price2Display));
                    OnPropertyChanged(nameof(Price3Display));
                    OnPropertyChanged(nameof(Price4Display));
                    OnPropertyChanged(nameof(Price5Display));
                    OnPropertyChanged(nameof(BuyPriceDisplay));
                }
            }
        }

        public string BackColor { get => backColor; set => SetProperty(ref backColor, value); }

        public string ForeColor { get => foreColor; set => SetProperty(ref foreColor, value); }

        public string ProductCode { get => productCode; set => SetProperty(ref productCode, value); }

        public DateTime? PriceModificationDate { get => priceModificationDate; set => SetProperty(ref priceModificationDate, value); }

        public bool? IsMadeInTurkey { get => isMadeInTurkey; set => SetProperty(ref isMadeInTurkey, value); }

        public string Remark1
        {
            get => remark1;
            set
            {
                SetProperty(ref remark1, value);
            }
        }

        public string Remark2
        {
            get => remark2;
            set
            {
                SetProperty(ref remark2, value);
            }
        }

        public string SpecialCode1
        {
            get => specialCode1;
            set
            {
                SetProperty(ref specialCode1, value);
            }
        }

        public string SpecialCode2
        {
            get => specialCode2;
            set
            {
                SetProperty(ref specialCode2, value);
            }
        }

        /// <summary>
        /// The getter derives the gross price from the stored net price. The setter converts a
        /// gross input back to net and assigns it through Price1, so the normal notifications fire.
        /// For example, writing 118 with Vat 18 stores 100.
        /// </summary>
        [NotMapped]
        public decimal? Price1WithVat { get => CalculatePriceWithVat(this.price1); set => Price1 = CalculatePriceWithoutVat(value); }

        [NotMapped]
        public decimal? Price2WithVat { get => CalculatePriceWithVat(this.price2); set => Price2 = CalculatePriceWithoutVat(value); }

        [NotMapped]
        public decimal? Price3WithVat { get => CalculatePriceWithVat(this.price3); set => Price3 = CalculatePriceWithoutVat(value); }

        [NotMapped]
        public decimal? Price4WithVat { get => CalculatePriceWithVat(this.price4); set => Price4 = CalculatePriceWithoutVat(value); }

        [NotMapped]
        public decimal? Price5WithVat { get => CalculatePriceWithVat(this.price5); set => Price5 = CalculatePriceWithoutVat(value); }

        [NotMapped]
        public decimal? BuyPriceWithVat { get => CalculatePriceWithVat(this.buyPrice); set => BuyPrice = CalculatePriceWithoutVat(value); }

        /// <summary>
        /// Adds Vat percent to value, so 100 at Vat 18 gives 100 + 100 * 18 / 100 = 118. Lifted
        /// nullable arithmetic makes the result null if either value or vat is null.
        /// </summary>
        private decimal? CalculatePriceWithVat(decimal? value)
        {
            return value + value * (decimal?)this.vat / 100;
        }

        private decimal? CalculatePriceWithoutVat(decimal? value)
        {
            // A null rate counts as 0 here, so with no rate the value passes through unchanged,
            // whereas the with-VAT getter returns null in that case. 18 / 100M gives 0.18, so the
            // denominator is 1.18.
            var denominator = 1 + (this.vat ?? 0) / 100M;

            // The denominator is 0 only when Vat is -100; the value is then returned unchanged so
            // the division cannot throw.
            if (denominator == 0) return value;

            // A null value stays null. 118 / 1.18 = 100, which reverses CalculatePriceWithVat for
            // the same rate, up to decimal rounding.
            return value / denominator;
        }
        /// <summary>
        /// The stock and amount fields below are plain notifying values; nothing in this class
        /// computes or validates them.
        /// </summary>
        public decimal? OutputQuantity { get => outputQuantity; set => SetProperty(ref outputQuantity, value); }

        public decimal? InputQuantity { get => inputQuantity; set => SetProperty(ref inputQuantity, value); }

        public decimal? BalanceQuantity { get => balanceQuantity; set => SetProperty(ref balanceQuantity, value); }

        public decimal? TotalBuyAmount { get => totalBuyAmount; set => SetProperty(ref totalBuyAmount, value); }

        public decimal? TotalSellAmount { get => totalSellAmount; set => SetProperty(ref totalSellAmount, value); }

        public decimal? TotalBalanceAmount { get => totalBalanceAmount; set => SetProperty(ref totalBalanceAmount, value); }

        public decimal? BrutProfitRate { get => brutProfitRate; set => SetProperty(ref brutProfitRate, value); }
        public byte[] ThumbnailContent { get => thumbnailContent; set => SetProperty(ref thumbnailContent, value); }

        /// <summary>
        /// Marked NotMapped like the other derived price members, so it is left out of persistence
        /// mapping.
        /// </summary>
        [NotMapped]
        public bool UseVatIncludedPriceDisplay
        {
            get => useVatIncludedPriceDisplay;
            set
            {
                // If the flag did not change, none of the display values can differ, so the
                // notifications are skipped.
                if (!SetProperty(ref useVatIncludedPriceDisplay, value)) return;
                OnPropertyChanged(nameof(Price1Display));
                OnPropertyChanged(nameof(Price2Display));
                OnPropertyChanged(nameof(Price3Display));
                OnPropertyChanged(nameof(Price4Display));
                OnPropertyChanged(nameof(Price5Display));
                OnPropertyChanged(nameof(BuyPriceDisplay));
            }
        }

        /// <summary>
        /// The Display properties have no setters; the flag, the matching price and Vat decide
        /// their values, and the setters of those three raise their notifications.
        /// </summary>
        [NotMapped]
        public decimal? Price1Display => UseVatIncludedPriceDisplay ? Price1WithVat : Price1;

        [NotMapped]
        public decimal? Price2Display => UseVatIncludedPriceDisplay ? Price2WithVat : Price2;

        [NotMapped]
        public decimal? Price3Display => UseVatIncludedPriceDisplay ? Price3WithVat : Price3;

        [NotMapped]
        public decimal? Price4Display => UseVatIncludedPriceDisplay ? Price4WithVat : Price4;

        [NotMapped]
        public decimal? Price5Display => UseVatIncludedPriceDisplay ? Price5WithVat : Price5;

        [NotMapped]
        public decimal? BuyPriceDisplay => UseVatIncludedPriceDisplay ? BuyPriceWithVat : BuyPrice;
    }
}
