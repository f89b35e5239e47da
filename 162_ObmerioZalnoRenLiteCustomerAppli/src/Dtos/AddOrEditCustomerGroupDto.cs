/*
 * Holds a customer group as properties that store through SetProperty. Its only required field is
 * GroupName, checked by a validator built in InitializeAsync after the base initialization.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class AddOrEditCustomerGroupDto : ValidatableDto<int>
{
    private string groupName;
    private bool isActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<AddOrEditCustomerGroupDto>();
        // NotEmpty rejects null, empty and whitespace-only names. GroupName is not trimmed, so "
        // Retail " is stored with its spaces.
        validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        ValidatorService = new ValidatorService<AddOrEditCustomerGroupDto>(validator, this);
    }

    public string GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value, nameof(GroupName));
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value, nameof(IsActive));
    }
}
