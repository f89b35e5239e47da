/*
 * Holds the customer id, name and value used to create a customer property, with each field set
 * through SetProperty. InitializeAsync builds a FluentValidation rule that Name must not be null,
 * empty or whitespace, and hands it, with this instance, to a ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties
{
    public class CreateCustomerPropertyInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<CreateCustomerPropertyInput>();

            // The message is formatted once, here, from the L entries, so its text is fixed at the
            // moment InitializeAsync runs.
            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));

            ValidatorService = new ValidatorService<CreateCustomerPropertyInput>(validator, this);
        }

        private Guid? customerId;
        /// <summary>
        /// Müşteri IdId 
        /// </summary>
        public Guid? CustomerId
        {
            get => customerId;
            set => SetProperty(ref customerId, value);
        }

        private string name;
        /// <summary>
        /// Adı
        /// </summary>
        public string Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        private string value;
        /// <summary>
        /// Değeri
        /// </summary>
        public string Value
        {
            get => value;
            // this.value names the field, because inside a setter the bare word value is the
            // incoming argument; the getter above has no parameter, so there value reads the
            // field.
            set => SetProperty(ref this.value, value);
        }
    }
}
