/*
 * Holds one editable invoice line and keeps its money fields consistent as the user edits any of
 * them. Each setter stores its value and, only while IsDirtyActive is true, pushes the change down
 * one chain: unit price and quantity give the subtotal, the subtotal and discount give the
 * discount amount, then the VAT base, then the VAT amount, and finally the total. Fields that were
 * derived backwards are written directly through SetProperty with an explicit property name, so
 * they skip their own setters and the chain cannot loop. Display properties convert prices to or
 * from VAT-inclusive values, and InitializeAsync installs the validation rules.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;

public partial class AddOrEditInvoiceDetailDto : ValidatableDto<Guid>
{
    private Guid? productId;

    private string unitType;

    /// <summary>
    /// Quantity starts at 1, so once a unit price is entered the subtotal equals that price.
    /// </summary>
    private decimal? quantity = 1.0m;

    private decimal? unitPrice;

    private decimal? buyPrice;

    private decimal? total;

    private decimal? vat;

    private decimal? vatAmount;

    private decimal? vatBase;

    private decimal? discount;

    private decimal? discountAmount;

    private decimal? subTotal;

    private string remark;

    private string campaignInformation;

    private ProductDto product;

    private bool useVatIncludedPriceDisplay;

    private bool isComplimentary;

    public int InternalId { get; set; }

    /// <summary>
    /// Runs base initialization first, then builds a validator bound to this instance and installs
    /// it as ValidatorService.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        InlineValidator<AddOrEditInvoiceDetailDto> inlineValidator = new InlineValidator<AddOrEditInvoiceDetailDto>();
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.ProductId).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["ProductId"]));
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.Quantity).NotEmpty().GreaterThan(0m)
            .WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["Quantity"]));
        // Total and UnitPrice are only required when the line is not complimentary, because a
        // complimentary line has its price forced to zero.
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.Total).NotNull().When((AddOrEditInvoiceDetailDto x) => !x.IsComplimentary)
            .WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["Total"]));
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.UnitType).NotEmpty().WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["UnitType"]));
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.UnitPrice).NotEmpty().When((AddOrEditInvoiceDetailDto x) => !x.IsComplimentary)
            .WithMessage(string.Format(base.L["FieldCantBeNullOrEmpty"], base.L["UnitPrice"]));
        // Discount is a percentage and must stay within 0 to 100.
        inlineValidator.RuleFor((AddOrEditInvoiceDetailDto x) => x.Discount).GreaterThanOrEqualTo(0m).LessThanOrEqualTo(100m)
            .WithMessage(string.Format(base.L["FieldMustContainBetween"], base.L["Discount"], 0, 100));
        base.ValidatorService = new ValidatorService<AddOrEditInvoiceDetailDto>(inlineValidator, this);
    }

    public event EventHandler<Guid?> ProductChanged;

    public Guid? ProductId
    {
        get => productId;
        set
        {
            SetProperty(ref productId, value);
            // The event fires on every assignment, even when SetProperty reports that the value
            // did not change.
            this.ProductChanged?.Invoke(this, value);
        }
    }

    public bool IsComplimentary
    {
        get => isComplimentary;
        set
        {
            // Only a change to true zeroes the price. Going through the UnitPrice setter also
            // resets the subtotal and everything derived from it.
            if (SetProperty(ref isComplimentary, value) && value)
            {
                UnitPrice = 0m;
            }
        }
    }

    public string UnitType
    {
        get => unitType;
        set => SetProperty(ref unitType, value);
    }

    public decimal? UnitPrice
    {
        get => unitPrice;
        set
        {
            SetProperty(ref unitPrice, value);
            OnPropertyChanged("UnitPriceDisplay");
            // Example: unit price 10 and quantity 3 give a subtotal of 30, which then flows on to
            // the discount, VAT base, VAT amount and total.
            if (IsDirtyActive)
            {
                SubTotal = unitPrice * quantity;
            }
        }
    }

    public decimal? BuyPrice
    {
        get => buyPrice;
        set => SetProperty(ref buyPrice, value);
    }

    public decimal? Quantity
    {
        get => quantity;
        set
        {
            SetProperty(ref quantity, value);
            if (IsDirtyActive)
            {
                SubTotal = unitPrice * quantity;
            }
        }
    }

    public decimal? Vat
    {
        get => vat;
        set
        {
            SetProperty(ref vat, value);
            OnPropertyChanged("UnitPriceDisplay");
            OnPropertyChanged("SubTotalDisplay");
            if (IsDirtyActive)
            {
                // A null Vat counts as 0%. A null VAT base makes the VAT amount null.
                VatAmount = vatBase * vat.GetValueOrDefault() / 100m;
            }
        }
    }

    public decimal? VatAmount
    {
        get => vatAmount;
        set
        {
            SetProperty(ref vatAmount, value);
            if (IsDirtyActive)
            {
                // Example: a VAT base of 27 and a VAT amount of 5.4 give a total of 32.4.
                Total = vatBase + vatAmount;
            }
        }
    }

    public decimal? VatBase
    {
        get => vatBase;
        set
        {
            SetProperty(ref vatBase, value);
            if (IsDirtyActive)
            {
                VatAmount = vatBase * vat.GetValueOrDefault() / 100m;
            }
        }
    }

    public decimal? Discount
    {
        get => discount;
        set
        {
            SetProperty(ref discount, value);
            if (IsDirtyActive)
            {
                RecalculateDiscountAmount();
            }
        }
    }

    public decimal? DiscountAmount
    {
        get => discountAmount;
        set
        {
            SetProperty(ref discountAmount, value);
            if (IsDirtyActive)
            {
                // The discount percentage is rebuilt from the amount and written to the field
                // directly, so the Discount setter does not recompute the amount. Example: an
                // amount of 3 on a subtotal of 30 gives 10%. A subtotal of zero or null gives 0%.
                SetProperty(ref discount, (subTotal > 0m) ? (discountAmount.GetValueOrDefault() / subTotal * 100m) : new decimal?(0m), "Discount");
                VatBase = subTotal - discountAmount.GetValueOrDefault();
            }
        }
    }

    public decimal? SubTotal
    {
        get => subTotal;
        set
        {
            SetProperty(ref subTotal, value);
            OnPropertyChanged("SubTotalDisplay");
            if (IsDirtyActive)
            {
                // The unit price is rebuilt from the subtotal by dividing by quantity, but only
                // when quantity is positive. The field is written directly so that UnitPrice does
                // not recompute the subtotal.
                if (quantity > 0m && SetProperty(ref unitPrice, subTotal / quantity, "UnitPrice"))
                {
                    OnPropertyChanged("UnitPriceDisplay");
                }
                RecalculateDiscountAmount();
            }
        }
    }

    /// <summary>
    /// Example: a subtotal of 30 with a 10% discount gives an amount of 3 and a VAT base of 27. A
    /// null discount counts as 0%, and a null subtotal leaves both values null.
    /// </summary>
    private void RecalculateDiscountAmount()
    {
        SetProperty(ref discountAmount, subTotal * discount.GetValueOrDefault() / 100m, "DiscountAmount");
        VatBase = subTotal - discountAmount;
    }

    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value);
    }

    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value);
    }

    [NotMapped]
    public string CampaignInformation
    {
        get => campaignInformation;
        set => SetProperty(ref campaignInformation, value);
    }

    public bool UseVatIncludedPriceDisplay
    {
        get => useVatIncludedPriceDisplay;
        set
        {
            if (SetProperty(ref useVatIncludedPriceDisplay, value))
            {
                OnPropertyChanged("UnitPriceDisplay");
                OnPropertyChanged("SubTotalDisplay");
            }
        }
    }

    public decimal? UnitPriceDisplay
    {
        get
        {
            if (!this.UseVatIncludedPriceDisplay)
            {
                return unitPrice;
            }
            // Example: a unit price of 100 with 20% VAT is shown as 120.
            return CalculatePriceWithVat(unitPrice);
        }
        // The edited display value is turned back into a VAT-exclusive price: 120 with 20% VAT
        // becomes 100.
        set => UnitPrice = (this.UseVatIncludedPriceDisplay ? CalculatePriceWithoutVat(value) : value);
    }

    public decimal? SubTotalDisplay
    {
        get
        {
            if (!this.UseVatIncludedPriceDisplay)
            {
                return subTotal;
            }
            return CalculatePriceWithVat(subTotal);
        }
        set => SubTotal = (this.UseVatIncludedPriceDisplay ? CalculatePriceWithoutVat(value) : value);
    }

    /// <summary>
    /// The manager is resolved from HostManager again on every access.
    /// </summary>
    private UnitTypeManager unitTypeManager => HostManager.GetRequiredService<UnitTypeManager>();

    public string UnitTypeName => L[unitTypeManager.ResourceKey(unitType)];

    public ProductDto Product
    {
        get => product;
        set
        {
            SetProperty(ref product, value);
            _ = IsDirtyActive;
        }
    }

    private decimal? CalculatePriceWithVat(decimal? value)
    {
        decimal? vatPart = value * vat.GetValueOrDefault() / 100m;
        return value + vatPart;
    }

    private decimal? CalculatePriceWithoutVat(decimal? value)
    {
        decimal divisor = 1m + vat.GetValueOrDefault() / 100m;
        // The divisor is only zero when VAT is -100%. In that case the value is returned unchanged
        // rather than divided.
        if (divisor == 0m)
        {
            return value;
        }
        return value / divisor;
    }
}
