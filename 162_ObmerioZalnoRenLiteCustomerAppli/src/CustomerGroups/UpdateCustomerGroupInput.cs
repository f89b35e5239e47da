/*
 * Holds the edited fields of a customer group, GroupName and IsActive, with the same GroupName
 * rule used at creation; the rule exists only once InitializeAsync has run.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups
{
	public class UpdateCustomerGroupInput:ValidatableDto<Guid>
    {

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateCustomerGroupInput> validator = new InlineValidator<UpdateCustomerGroupInput>();


            // The message inserts the GroupName L entry into the FieldCantBeNullOrEmpty template.
            validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<UpdateCustomerGroupInput>(validator, this);
        }


        private string groupName;
        public string GroupName
        { get => groupName; set => SetProperty(ref groupName, value); }

        private bool isActive;
        public bool IsActive
        { get => isActive; set => SetProperty(ref isActive, value); }
    }
}
