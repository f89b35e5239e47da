/*
 * Input for creating a product group. InitializeAsync installs a FluentValidation rule that
 * requires a non-empty group name with a localized message. The GroupName setter trims whitespace
 * first, so a name of only spaces becomes empty and is rejected.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;

public class CreateProductGroupInput : ValidatableDto<Guid>
{
    private string groupName;
    private bool isActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v = new InlineValidator<CreateProductGroupInput>();

        v.RuleFor(x => x.GroupName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        base.ValidatorService = new ValidatorService<CreateProductGroupInput>(v, this);
    }

    public string GroupName
    {
        get => groupName;
        set => SetProperty(ref groupName, value?.Trim());
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
