/*
 * Represents a customer group with an InternalId, a name, an active flag and two optional amounts;
 * the validator built in InitializeAsync checks only GroupName.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups
{
	public class CustomerGroupDto: ValidatableDto<Guid>
    {
        public int InternalId { get; set; }
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CustomerGroupDto> validator = new InlineValidator<CustomerGroupDto>();


            // GroupName fails when null, empty or whitespace; no other property is checked.
            validator.RuleFor(x => x.GroupName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<CustomerGroupDto>(validator, this);
        }


        private string groupName;
        public string GroupName
        { get => groupName; set => SetProperty(ref groupName, value); }

        private bool isActive;
        public bool IsActive
        { get => isActive; set => SetProperty(ref isActive, value); }

        /// <summary>
        /// BuyingAmount and SellingAmount write their fields directly rather than through
        /// SetProperty, and both accept null.
        /// </summary>
        private decimal? buyingAmount;
        public decimal? BuyingAmount
        { get => buyingAmount; set { buyingAmount = value; } }

        private decimal? sellingAmount;
        public decimal? SellingAmount
        { get => sellingAmount; set { sellingAmount = value; } }
    }
}
