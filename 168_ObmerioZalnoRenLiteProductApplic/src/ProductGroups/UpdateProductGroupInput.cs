/*
 * Input for editing a product group, mirroring the create input. InitializeAsync builds the rule
 * set that requires a non-empty group name with a localized message. GroupName is trimmed on
 * assignment, so names made only of whitespace fail validation.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;

public class UpdateProductGroupInput : ValidatableDto<Guid>
{
    private string groupName;
    private bool isActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v = new InlineValidator<UpdateProductGroupInput>();

        v.RuleFor(x => x.GroupName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

        base.ValidatorService = new ValidatorService<UpdateProductGroupInput>(v, this);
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
