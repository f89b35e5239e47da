/*
 * Holds one product row for list and edit screens: prices, brand and group references, retail and
 * scale flags, display colors, codes, remarks and stock quantities. Each property reads a private
 * field and writes it through SetProperty. InitializeAsync is where validation is set up. It first
 * awaits the base initialization. It then reads one application setting, builds a FluentValidation
 * InlineValidator whose messages come from the L lookup, and hands the validator with this
 * instance to a ValidatorService. BuyPriceWithVat is not stored; it is recomputed from the buy
 * price and VAT fields on every read.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    /// <summary>
    /// The id type is int, from ValidatableDto&lt;int&gt;. Every field is nullable or a reference
    /// type, so a new instance starts with all values null until they are assigned.
    /// </summary>
    public class ListOfProductDto : ValidatableDto<int>
    {
        /// <summary>
        /// Backing fields for the properties below. Each property reads its field directly and
        /// passes the incoming value to SetProperty.
        /// </summary>
        string productName;

        string unitType;

        decimal? price1;

        decimal? price2;

        decimal? price3;

        decimal? price4;

        decimal? price5;

        decimal? buyPrice;

        int? productBrandId;

        string productBrandName;

        int? productGroupId;

        string productGroupName;

        bool? productGroupIsActive;

        bool? isRetailFavorite;

        bool? showAtRetail;

        int? order;

        string barcodeNumber;

        string scalePriceLookUp;

        bool? sendToScale;

        int? vat;

        string backColor;

        string foreColor;

        string productCode;

        DateTime? priceModificationDate;

        bool? isMadeInTurkey;

        string remark1;

        string remark2;

        string specialCode1;

        string specialCode2;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Services come from the static HostManager host rather than being passed in.
            var host = HostManager.Host;

            // GetRequiredService throws if IApplicationSettings is not registered, so
            // initialization stops there instead of going on without settings.
            var appSettings = host.Services.GetRequiredService<IApplicationSettings>();


            // Only an explicit false turns the ProductCode rule off. A null settings object or a
            // null setting value gives null != false, which is true, and so does true itself. The
            // value is read once here, so later changes to the setting do not reach this
            // instance's validator.
            bool validateProductCodeUniqueness = appSettings?.GetPropertyValue<bool?>("ValidateProductCodeUniqueness") != false;

            // A new validator is built for each instance every time InitializeAsync runs; rules
            // are not shared between instances.
            var validator = new InlineValidator<ListOfProductDto>();

            validator.RuleFor(x => x.ProductGroupId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductGroupId"]));

            validator.RuleFor(x => x.ProductBrandId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductBrandId"]));

            // WithMessage attaches to the validator just before it. The localized text is
            // therefore used when GreaterThan(0) fails, for example a price of 0 or -5.
            // GreaterThan lets a null value pass, so a missing price is reported by NotEmpty with
            // its own default message.
            validator.RuleFor(x => x.Price1)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Price1"]));

            // Follows the same pattern as Price1. A zero or negative buy price gets the localized
            // message; a null one gets NotEmpty's default message.
            validator.RuleFor(x => x.BuyPrice)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BuyPrice"]));

            // On a string, NotEmpty also rejects whitespace-only text, so " " fails just like null
            // or "". The same holds for ProductName below.
            validator.RuleFor(x => x.UnitType)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UnitType"]));

            validator.RuleFor(x => x.Vat)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Vat"]));

            validator.RuleFor(x => x.ProductName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));

            // When applies to the NotEmpty before it, so with the setting off an empty code
            // passes. The rule only checks that a code is present. It does not compare the code
            // with those of other products.
            validator.RuleFor(x => x.ProductCode)
            .NotEmpty()
            .When(_ => validateProductCodeUniqueness)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductCode"]));

            // The finished validator is wrapped together with this instance. This is the only
            // place in the class that assigns ValidatorService.
            ValidatorService = new ValidatorService<ListOfProductDto>(validator, this);

        }

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get => productName;
            set => SetProperty(ref productName, value);
        }

        /// <summary>
        /// Unit type
        /// </summary>
        public string UnitType
        {
            get => unitType;
            set => SetProperty(ref unitType, value);
        }

        /// <summary>
        /// Price 1
        /// </summary>
        public decimal? Price1
        {
            get => price1;
            set => SetProperty(ref price1, value);
        }

        /// <summary>
        /// Price 2
        /// </summary>
        public decimal? Price2
        {
            get => price2;
            set => SetProperty(ref price2, value);
        }

        /// <summary>
        /// Price 3
        /// </summary>
        public decimal? Price3
        {
            get => price3;
            set => SetProperty(ref price3, value);
        }

        /// <summary>
        /// Price 4
        /// </summary>
        public decimal? Price4
        {
            get => price4;
            set => SetProperty(ref price4, value);
        }

        /// <summary>
        /// Price 5
        /// </summary>
        public decimal? Price5
        {
            get => price5;
            set => SetProperty(ref price5, value);
        }

        /// <summary>
        /// Buy price
        /// </summary>
        public decimal? BuyPrice
        {
            get => buyPrice;
            set => SetProperty(ref buyPrice, value);
        }

        /// <summary>
        /// Product brand id
        /// </summary>
        public int? ProductBrandId
        {
            get => productBrandId;
            set => SetProperty(ref productBrandId, value);
        }

        /// <summary>
        /// Product brand name
        /// </summary>
        public string ProductBrandName
        {
            get => productBrandName;
            set => SetProperty(ref productBrandName, value);
        }

        /// <summary>
        /// Product group id
        /// </summary>
        public int? ProductGroupId
        {
            get => productGroupId;
            set => SetProperty(ref productGroupId, value);
        }

        /// <summary>
        /// Product group name
        /// </summary>
        public string ProductGroupName
        {
            get => productGroupName;
            set => SetProperty(ref productGroupName, value);
        }

        /// <summary>
        /// This property has no validation rule, so null, true and false are all accepted.
        /// </summary>
        public bool? ProductGroupIsActive
        {
            get => productGroupIsActive;
            set => SetProperty(ref productGroupIsActive, value);
        }

        /// <summary>
        /// Is favorite at retail
        /// </summary>
        public bool? IsRetailFavorite
        {
            get => isRetailFavorite;
            set => SetProperty(ref isRetailFavorite, value);
        }

        /// <summary>
        /// If true show at retail
        /// </summary>
        public bool? ShowAtRetail
        {
            get => showAtRetail;
            set => SetProperty(ref showAtRetail, value);
        }

        /// <summary>
        /// Order
        /// </summary>
        public int? Order
        {
            get => order;
            set => SetProperty(ref order, value);
        }

        /// <summary>
        /// Barcode number
        /// </summary>
        public string BarcodeNumber
        {
            get => barcodeNumber;
            set => SetProperty(ref barcodeNumber, value);
        }

        /// <summary>
        /// Scale price lookup
        /// </summary>
        public string ScalePriceLookUp
        {
            get => scalePriceLookUp;
            set => SetProperty(ref scalePriceLookUp, value);
        }

        /// <summary>
        /// Send to scale
        /// </summary>
        public bool? SendToScale
        {
            get => sendToScale;
            set => SetProperty(ref sendToScale, value);
        }

        /// <summary>
        /// Vat
        /// </summary>
        public int? Vat
        {
            get => vat;
            set => SetProperty(ref vat, value);
        }

        /// <summary>
        /// Back color
        /// </summary>
        public string BackColor
        {
            get => backColor;
            set => SetProperty(ref backColor, value);
        }

        /// <summary>
        /// Fore color
        /// </summary>
        public string ForeColor
        {
            get => foreColor;
            set => SetProperty(ref foreColor, value);
        }

        /// <summary>
        /// Required only while the ValidateProductCodeUniqueness setting is not explicitly false;
        /// see InitializeAsync.
        /// </summary>
        public string ProductCode
        {
            get => productCode;
            set => SetProperty(ref productCode, value);
        }

        /// <summary>
        /// Stored as given. Nothing in this class updates it when Price1 through Price5 or BuyPrice
        /// change.
        /// </summary>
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
        /// NotMapped keeps this value out of the database mapping, and it is recomputed from the
        /// fields on each read. A buy price of 100 with VAT 18 gives 100 + 100 * 18 / 100 = 118. If
        /// either field is null, the whole result is null. A VAT of 0 returns the buy price
        /// unchanged.
        /// </summary>
        [NotMapped]
        public decimal? BuyPriceWithVat => buyPrice + (buyPrice * vat / 100);

        /// <summary>
        /// Stock quantities follow, each declared beside its property. No rule in InitializeAsync
        /// covers them.
        /// </summary>
        decimal? outputQuantity;
        public decimal? OutputQuantity
        {
            get => outputQuantity;
            set => SetProperty(ref outputQuantity, value);
        }

        decimal? inputQuantity;
        public decimal? InputQuantity
        {
            get => inputQuantity;
            set => SetProperty(ref inputQuantity, value);
        }

        decimal? balanceQuantity;
        /// <summary>
        /// Stored on its own. This class does not derive it from InputQuantity and OutputQuantity.
        /// </summary>
        public decimal? BalanceQuantity
        {
            get => balanceQuantity;
            set => SetProperty(ref balanceQuantity, value);
        }
    }
}
