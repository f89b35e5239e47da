/*
 * Holds the input for a new customer group: a name, which the validator built in InitializeAsync
 * requires, and an IsActive flag.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups
{
	public class CreateCustomerGroupInput:ValidatableDto<Guid>
    {

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CreateCustomerGroupInput> validator = new InlineValidator<CreateCustomerGroupInput>();


            // NotEmpty rejects a GroupName that is null, empty or whitespace; IsActive has no
            // rule, so false passes.
            validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<CreateCustomerGroupInput>(validator, this);
        }


        private string groupName;
        public string GroupName
        { get => groupName; set => SetProperty(ref groupName, value); }

        private bool isActive;
        public bool IsActive
        { get => isActive; set => SetProperty(ref isActive, value); }
    }
}
