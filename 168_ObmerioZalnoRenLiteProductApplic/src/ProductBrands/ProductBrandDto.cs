/*
 * Brand record carrying an integer InternalId beside the Guid key, plus optional buying and
 * selling amounts. InitializeAsync sets up validation that requires a non-empty BrandName. Unlike
 * in the create and update inputs, BrandName is stored here without trimming, so whitespace-only
 * names are kept as given.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;

public class ProductBrandDto : ValidatableDto<Guid>
{
    private string brandName;
    private bool isActive;
    private decimal? buyingAmount;
    private decimal? sellingAmount;

    public int InternalId { get; set; }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v = new InlineValidator<ProductBrandDto>();

        v.RuleFor(x => x.BrandName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BrandName"]));

        base.ValidatorService = new ValidatorService<ProductBrandDto>(v, this);
    }

    public string BrandName
    {
        get => brandName;
        set => SetProperty(ref brandName, value);
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }

    /// <summary>
    /// Assigns the field directly, so unlike BrandName and IsActive it raises no change
    /// notification; SellingAmount behaves the same way.
    /// </summary>
    public decimal? BuyingAmount
    {
        get => buyingAmount;
        set => buyingAmount = value;
    }

    public decimal? SellingAmount
    {
        get => sellingAmount;
        set => sellingAmount = value;
    }
}
