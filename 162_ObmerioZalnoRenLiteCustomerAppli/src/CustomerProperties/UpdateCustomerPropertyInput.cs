/*
 * Holds the customer id, name and value sent when a customer property is updated, each stored
 * through SetProperty. InitializeAsync runs the base initialization and then builds a validator
 * whose only rule is that Name must not be blank. That validator, paired with this instance,
 * becomes the ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties
{
    public class UpdateCustomerPropertyInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateCustomerPropertyInput>();

            // NotEmpty fails on null, "" and whitespace-only names. No rule checks CustomerId or
            // Value, so either may be null.
            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));

            ValidatorService = new ValidatorService<UpdateCustomerPropertyInput>(validator, this);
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
            // this.value is needed because the setter's implicit parameter value shadows the
            // field.
            set => SetProperty(ref this.value, value);
        }
    }
}
