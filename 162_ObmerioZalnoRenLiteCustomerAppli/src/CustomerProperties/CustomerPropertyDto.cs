/*
 * Carries one customer property (owning customer id, name, value) together with an integer
 * InternalId. InitializeAsync must run before the validator exists: it adds a single
 * FluentValidation rule that Name must not be blank and wraps it, with this instance, in a
 * ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties
{
    public class CustomerPropertyDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Plain auto-property: unlike the fields below, it is not routed through SetProperty.
        /// </summary>
        public int InternalId { get; set; }


        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            var validator = new InlineValidator<CustomerPropertyDto>();

            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));

            ValidatorService = new ValidatorService<CustomerPropertyDto>(validator, this);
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
            // this.value is needed because in a setter the bare name value is the argument, which
            // shadows the field of the same name.
            set => SetProperty(ref this.value, value);
        }
    }
}
