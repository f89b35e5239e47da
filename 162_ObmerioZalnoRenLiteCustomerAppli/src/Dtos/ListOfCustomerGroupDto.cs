/*
 * Describes a customer group with a required name, an active flag and two optional amounts.
 * InitializeAsync attaches a validator whose single NotEmpty rule rejects a null, empty or
 * whitespace-only GroupName.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class ListOfCustomerGroupDto : ValidatableDto<int>
{
    private string? groupName;
    private bool isActive;
    private decimal? buyingAmount;
    private decimal? sellingAmount;
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<ListOfCustomerGroupDto>();
        validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));
        ValidatorService = new ValidatorService<ListOfCustomerGroupDto>(validator, this);
    }
    public string? GroupName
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
    /// BuyingAmount and SellingAmount assign their fields directly instead of calling SetProperty,
    /// so setting them skips whatever the base does in SetProperty.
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
