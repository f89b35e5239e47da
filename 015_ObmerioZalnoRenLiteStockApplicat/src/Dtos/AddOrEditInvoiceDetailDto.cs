/*
 * Holds one editable invoice line for a form, validates it with FluentValidation rules, and keeps
 * its money fields consistent by having each setter recompute the values that depend on it.
 * UnitPrice and Quantity feed SubTotal, SubTotal feeds DiscountAmount, DiscountAmount feeds
 * VatBase, and VatBase with VatAmount feeds Total, so one assignment can cascade down the chain.
 * The cascade runs only while IsDirtyActive is true. Assigning a product id raises ProductChanged.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;

public class AddOrEditInvoiceDetailDto : ValidatableDto<int>
{
    /// <summary>
    /// Builds the rule set per instance after base initialization and attaches it to this object
    /// through ValidatorService; each message is a localized text formatted with the localized
    /// field name.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<AddOrEditInvoiceDetailDto>();
        validator.RuleFor(x => x.ProductId).NotEmpty().GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["ProductId"]));
        validator.RuleFor(x => x.Quantity).NotEmpty().GreaterThan(0)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["Quantity"]));
        validator.RuleFor(x => x.Total).NotNull().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["Total"]));
        validator.RuleFor(x => x.UnitType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["UnitType"]));
        validator.RuleFor(x => x.UnitPrice).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],L["UnitPrice"]));
        // Discount is a percentage, so it must stay within 0 to 100; a null value passes these
        // comparison rules.
        validator.RuleFor(x => x.Discount).GreaterThanOrEqualTo(0).LessThanOrEqualTo(100).WithMessage(string.Format(L["FieldMustContainBetween"],L["Discount"], 0, 100));

        ValidatorService = new ValidatorService<AddOrEditInvoiceDetailDto>(validator, this);
    }
    
    public event IntEventHandler ProductChanged;

    private int? productId;
    public int? ProductId
    {
        get => productId;
        set
        {
            SetProperty(ref productId, value);
            // Raised on every assignment, whether or not the value changed, carrying the new id.
            ProductChanged?.Invoke(this, new IntEventArgs(value));
        }
    }
    
    private string unitType;
    public string UnitType
    {
        get => unitType;
        set => SetProperty(ref unitType, value);
    }
    
    private decimal? unitPrice;
    public decimal? UnitPrice
    {
        get => unitPrice;
        set
        {
            SetProperty(ref unitPrice, value);
            
            // While IsDirtyActive is false the value is only stored and no derived field is
            // touched.
            if(!IsDirtyActive)
                return;
            
            // Example: UnitPrice 10 with Quantity 3 gives SubTotal 30, which then drives the
            // discount and VAT steps.
            if (unitPrice.HasValue && quantity.HasValue)
                SubTotal = quantity.Value * unitPrice.Value;
        }
    }
    
    /// <summary>
    /// Starts at 1, so entering a unit price alone already yields a SubTotal.
    /// </summary>
    private decimal? quantity = 1.0m;
    public decimal? Quantity
    {
        get => quantity;
        set
        {
            SetProperty(ref quantity, value);
            
            if(!IsDirtyActive)
                return;
            
            if (unitPrice.HasValue && quantity.HasValue)
                SubTotal = unitPrice.Value * quantity.Value;
        }
    }

    private decimal? vat;
    public decimal? Vat
    {
        get => vat;
        set
        {
            SetProperty(ref vat, value);
            
            if(!IsDirtyActive)
                return;
            
            // VAT is a percentage of VatBase: a base of 27 at 20 gives VatAmount 5.4, whose setter
            // then sets Total.
            if(vatBase.HasValue && vat.HasValue)
                VatAmount = vatBase.Value * vat.Value / 100;
        }
    }
    
    private decimal? vatAmount;
    public decimal? VatAmount
    {
        get => vatAmount;
        set
        {
            SetProperty(ref vatAmount, value);
            
            if(!IsDirtyActive)
                return;
            
            // Total is the discounted base plus VAT, e.g. 27 + 5.4 = 32.4.
            if(vatAmount.HasValue && vatBase.HasValue)
                Total = vatBase.Value + vatAmount.Value;
        }
    }
    
    private decimal? vatBase;
    public decimal? VatBase
    {
        get => vatBase;
        set
        {
            SetProperty(ref vatBase, value);
            
            if(!IsDirtyActive)
                return;
            
            if(vatAmount.HasValue && vatBase.HasValue)
                Total = vatBase.Value + vatAmount.Value;
        }
    }

    private decimal? discount;
    public decimal? Discount { 
        get => discount; 
        set
        {
            SetProperty(ref discount, value);
            
            if(!IsDirtyActive)
                return;
            
            if(subTotal.HasValue && discount.HasValue)
                DiscountAmount = subTotal.Value * value.Value / 100;
        }
    }
    
    private decimal? discountAmount;
    public decimal? DiscountAmount
    {
        get => discountAmount;
        set
        {
            SetProperty(ref discountAmount, value);
            
            if(!IsDirtyActive)
                return;

            if (discountAmount.HasValue && subTotal.HasValue)
            {
                // Back-calculates the percentage from the amount, e.g. 3 of 30 gives 10; skipped
                // for a zero amount or a zero SubTotal, which would divide by zero.
                if(discountAmount.Value > 0 && subTotal.Value != 0)
                {
                    var d = (discountAmount.Value / subTotal.Value) * 100;
                    if (d != discount)
                        discount = d;
                }
                // Runs even when the percentage was not recalculated, e.g. SubTotal 30 less 3
                // gives VatBase 27.
                VatBase = subTotal.Value - discountAmount.Value;
            }
        }
    }
    
    private decimal? subTotal;
    public decimal? SubTotal
    {
        get => subTotal;
        set
        {
            SetProperty(ref subTotal, value);
            
            if(!IsDirtyActive)
                return;
            
            // Derives the unit price from a typed SubTotal, e.g. 30 over quantity 3 gives 10; the
            // quantity > 0 check avoids dividing by zero.
            if(quantity.HasValue && subTotal.HasValue && quantity > 0)
            {
                var up = subTotal.Value / quantity.Value;
                if(up != unitPrice)
                    unitPrice = up;
            }
            
            if(subTotal.HasValue && discount.HasValue)
                DiscountAmount = subTotal.Value * discount.Value / 100;
            
            // Reads vatBase after the discount step above may have updated it.
            if(vatBase.HasValue && vat.HasValue)
                VatAmount = vatBase.Value * vat.Value / 100;
        }
    }

    private decimal? total;

    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value);
    }

    private string remark;
    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value);
    }

    /// <summary>
    /// Evaluated on every read: UnitTypeManager from the service host maps the unit type code to a
    /// resource key, which is then localized.
    /// </summary>
    public string UnitTypeName => L[HostManager.GetRequiredService<UnitTypeManager>().ResourceKey(unitType)];

    private ProductDto product;
    public ProductDto Product
    {
        get => product;
        set
        {
            SetProperty(ref product, value);
        }
    }
}
