/*
 * Input for editing a product brand, mirroring the create input. InitializeAsync builds the rule
 * set that requires a non-empty brand name with a localized message. BrandName is trimmed on
 * assignment, so names made only of whitespace fail validation.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;

public class UpdateProductBrandInput : ValidatableDto<Guid>
{
    private string brandName;
    private bool isActive;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v = new InlineValidator<UpdateProductBrandInput>();

        v.RuleFor(x => x.BrandName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BrandName"]));

        base.ValidatorService = new ValidatorService<UpdateProductBrandInput>(v, this);
    }

    public string BrandName
    {
        get => brandName;
        set => SetProperty(ref brandName, value?.Trim());
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
