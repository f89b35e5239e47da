/*
 * Product group record carrying an integer InternalId beside the Guid key, plus optional buying
 * and selling amounts. InitializeAsync sets up validation that requires a non-empty GroupName.
 * Unlike in the create and update inputs, GroupName is stored without trimming here.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;

public class ProductGroupDto : ValidatableDto<Guid>
{
    private string groupName;
    private bool isActive;
    private decimal? buyingAmount;
    private decimal? sellingAmount;

    public int InternalId { get; set; }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v = new InlineValidator<ProductGroupDto>();

        v.RuleFor(x => x.GroupName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        base.ValidatorService = new ValidatorService<ProductGroupDto>(v, this);
    }

    public string GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value);
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }

    /// <summary>
    /// Assigns the field directly, so unlike GroupName and IsActive it raises no change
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
