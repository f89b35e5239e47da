/*
 * Represents a customer activity with an integer InternalId next to the Guid-keyed base, a
 * CustomerName instead of a CustomerDto, and no CustomerChanged event. InitializeAsync registers
 * NotEmpty rules on CustomerId, ActivityType, ActivityStatus and ActivityDate, then wraps them in
 * ValidatorService for this instance.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities
{
	public class CustomerActivityDto: ValidatableDto<Guid>
    	{
        /// <summary>
        /// A plain auto-property that bypasses SetProperty and has no validation rule.
        /// </summary>
        public int InternalId { get; set; }
        public override async Task InitializeAsync()
        {
            // Base setup runs before the rules are built; ValidatorService is set last, once all
            // four rules exist.
            await base.InitializeAsync();

            InlineValidator<CustomerActivityDto> validator = new InlineValidator<CustomerActivityDto>();


            // A Guid.Empty CustomerId fails here just as null does, and a whitespace-only
            // ActivityType or ActivityStatus also fails.
            validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            validator.RuleFor(x => x.ActivityType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityType"]));
            validator.RuleFor(x => x.ActivityStatus).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityStatus"]));
            validator.RuleFor(x => x.ActivityDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityDate"]));

            ValidatorService = new ValidatorService<CustomerActivityDto>(validator, this);
        }


        private Guid? customerId;
        public Guid? CustomerId
        { get => customerId; set => SetProperty(ref customerId, value); }

        private string? customerName;
        /// <summary>
        /// CustomerName has no rule, so it may stay null.
        /// </summary>
        public string? CustomerName
        { get => customerName; set => SetProperty(ref customerName, value); }
        private Guid? parentActivityId;
        public Guid? ParentActivityId
        { get => parentActivityId; set => SetProperty(ref parentActivityId, value); }

        private string activityType;
        public string ActivityType
        { get => activityType; set => SetProperty(ref activityType, value); }

        private string? activityCarriedWith;
        public string? ActivityCarriedWith
        { get => activityCarriedWith; set => SetProperty(ref activityCarriedWith, value); }

        private string activityStatus;
        public string ActivityStatus
        { get => activityStatus; set => SetProperty(ref activityStatus, value); }

        private string? title;
        public string? Title
        { get => title; set => SetProperty(ref title, value); }

        private string? description;
        public string? Description
        { get => description; set => SetProperty(ref description, value); }

        /// <summary>
        /// NotEmpty treats a DateTime? holding default(DateTime) as empty, the same as null.
        /// </summary>
        private DateTime? activityDate;
        public DateTime? ActivityDate
        { get => activityDate; set => SetProperty(ref activityDate, value); }

        private string? userName;
        public string? UserName
        { get => userName; set => SetProperty(ref userName, value); }
    }
}
