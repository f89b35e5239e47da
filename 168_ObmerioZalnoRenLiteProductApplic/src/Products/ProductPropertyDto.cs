/*
 * Holds a name/value pair linked to a product by ProductId, with change notification. Validation
 * requires only a non-empty Name, and that rule exists only after InitializeAsync has run.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products
{
    public class ProductPropertyDto : ValidatableDto<Guid>
    {
        private Guid? productId;
        private string name;
        private string value;
        public int InternalId { get; set; }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<ProductPropertyDto>();

            // Value and ProductId have no rules, so an empty value or a missing product id still
            // passes validation.
            validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
            ValidatorService = new ValidatorService<ProductPropertyDto>(validator, this);
        }
        public Guid? ProductId { get => productId; set => SetProperty(ref productId, value); }
        public string Name { get => name; set => SetProperty(ref name, value); }
        /// <summary>
        /// The parameter shadows the field, so the field has to be addressed as this.value.
        /// </summary>
        public string Value { get => value; set => SetProperty(ref this.value, value); }
    }
}
