/*
 * Models one sale line whose numbers derive from one another once IsDirtyActive is true. UnitPrice
 * or Quantity set SubTotal. SubTotal back-derives the unit price and drives DiscountAmount and
 * VatAmount. DiscountAmount sets VatBase, and VatBase or VatAmount set Total. The back-derived
 * unit price and discount percentage are written to their fields directly, so they raise no
 * notification and do not restart the chain. While IsDirtyActive is false, every setter only
 * stores its value.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

public sealed class RetailSalesLineItem : LocalizableBase
{
    public RetailSalesLineItem()
    {
    }

    private string barcode;
    public string Barcode
    {
        get => barcode;
        set => SetProperty(ref barcode, value);
    }

    private string productCode;
    public string ProductCode
    {
        get => productCode;
        set => SetProperty(ref productCode, value);
    }

    private string productName;
    public string ProductName
    {
        get => productName;
        set => SetProperty(ref productName, value);
    }

    private Guid? productId;
    public Guid? ProductId
    {
        get => productId;
        set => SetProperty(ref productId, value);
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
            if (this.IsDirtyActive)
            {
                if (unitPrice.HasValue && quantity.HasValue)
                {
                    // Example: Quantity 2 and UnitPrice 50 give SubTotal 100; nothing is computed
                    // while either value is null.
                    SubTotal = (quantity.Value * unitPrice.Value);
                }
            }
        }
    }

    /// <summary>
    /// Quantity defaults to 1, so setting only UnitPrice already yields a SubTotal.
    /// </summary>
    private decimal? quantity = 1.0m;
    public decimal? Quantity
    {
        get => quantity;
        set
        {
            SetProperty(ref quantity, value);
            if (this.IsDirtyActive)
            {
                if (unitPrice.HasValue && quantity.HasValue)
                {
                    SubTotal = (unitPrice.Value * quantity.Value);
                }
            }
        }
    }

    private decimal? vat;
    public decimal? Vat
    {
        get => vat;
        set
        {
            SetProperty(ref vat, value);

            if (this.IsDirtyActive)
            {
                if (vatBase.HasValue && vat.HasValue)
                {
                    // Vat is a percentage: VatBase 90 at Vat 18 gives VatAmount 16.2.
                    VatAmount = vatBase.Value * vat.Value / 100;
                }
            }
        }
    }

    private decimal? vatAmount;
    public decimal? VatAmount
    {
        get => vatAmount;
        set
        {
            SetProperty(ref vatAmount, value);
            if (this.IsDirtyActive)
            {
                if (vatAmount.HasValue && vatBase.HasValue)
                {
                    // Total is the VAT base plus the VAT amount, recomputed by whichever of the
                    // two setters ran.
                    Total = vatBase.Value + vatAmount.Value;
                }
            }

        }
    }

    private decimal? vatBase;
    public decimal? VatBase
    {
        get => vatBase;
        set
        {
            SetProperty(ref vatBase, value);
            if (this.IsDirtyActive)
            {
                if (vatAmount.HasValue && vatBase.HasValue)
                {
                    Total = vatBase.Value + vatAmount.Value;
                }
            }
        }
    }

    private decimal? discount;
    public decimal? Discount
    {
        get => discount;
        set
        {
            SetProperty(ref discount, value);
            if (this.IsDirtyActive)
            {
                if (subTotal.HasValue && discount.HasValue)
                {
                    // Discount is a percentage of SubTotal: 5 on a SubTotal of 200 gives
                    // DiscountAmount 10.
                    DiscountAmount = subTotal * value.Value / 100;
                }
            }
        }
    }

    private decimal? discountAmount;
    public decimal? DiscountAmount
    {
        get => discountAmount;
        set
        {
            SetProperty(ref discountAmount, value);

            if (this.IsDirtyActive)
            {
                if (discountAmount.HasValue && subTotal.HasValue)
                {
                    // Only a positive amount rewrites the percentage; an amount of zero leaves
                    // Discount as it was.
                    if (discountAmount.Value > 0)
                    {
                        var calculatedDiscount = ((discountAmount.Value / subTotal.Value) * 100);

                        if (calculatedDiscount != discount)
                        {
                            // The field is written instead of the property, so the Discount setter
                            // does not run again and recompute the amount. Example: 10 off 200
                            // sets the percentage to 5.
                            discount = calculatedDiscount;
                        }
                    }

                    // VatBase is the discounted SubTotal; its setter then refreshes Total.
                    VatBase = subTotal.Value - discountAmount.Value;
                }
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
            if (this.IsDirtyActive)
            {
                if (quantity.HasValue && subTotal.HasValue)
                {
                    // The unit price is back-derived only for a positive quantity, which also
                    // avoids dividing by zero: SubTotal 100 at Quantity 4 gives 25. The field is
                    // written directly, so no UnitPrice notification fires.
                    if (quantity > 0)
                    {
                        var newUnitPrice = subTotal.Value / quantity.Value;

                        if (newUnitPrice != unitPrice)
                        {
                            unitPrice = newUnitPrice;
                        }
                    }
                }
                // Order matters: DiscountAmount runs first and updates vatBase, so the VAT below
                // uses the discounted base. Example: SubTotal 100, Discount 10 and Vat 18 give
                // DiscountAmount 10, VatBase 90, VatAmount 16.2 and Total 106.2.
                if (subTotal.HasValue && discount.HasValue)
                {
                    DiscountAmount = subTotal.Value * discount.Value / 100;
                }

                if (vatBase.HasValue && vat.HasValue)
                {
                    VatAmount = vatBase.Value * vat.Value / 100;
                }
            }
        }
    }

    private decimal? total;
    public decimal? Total
    {
        get => total;
        // Nothing in this class derives further values from Total; it only raises its own
        // notification.
        set => SetProperty(ref total, value);
    }

    private string remark;
    public string Remark
    {
        get { return remark; }
        set { SetProperty(ref remark, value); }
    }

    /// <summary>
    /// The manager is resolved from HostManager on every read rather than kept in a field.
    /// </summary>
    private UnitTypeManager unitTypeManager => HostManager.GetRequiredService<UnitTypeManager>();
    /// <summary>
    /// UnitTypeName indexes L with the key UnitTypeManager returns for the current unit type. It is
    /// computed on each read and raises no notification of its own when UnitType changes.
    /// </summary>
    public string UnitTypeName => L[unitTypeManager.ResourceKey(unitType)];
}
