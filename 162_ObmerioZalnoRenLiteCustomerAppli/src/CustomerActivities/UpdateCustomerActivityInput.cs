/*
 * Holds the editable fields of an existing customer activity and, when InitializeAsync runs,
 * builds the same four-rule validator as the create input. Assigning CustomerId saves it through
 * SetProperty and then raises CustomerChanged with the new value. NotifyCustomerChanged raises the
 * event again from the stored id without any change. Customer carries a CustomerDto that NotMapped
 * excludes from database mapping.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities
{
	public class UpdateCustomerActivityInput:ValidatableDto<Guid>
    	{
        public event EventHandler<Guid?>? CustomerChanged;
        public override async Task InitializeAsync()
        {
            // Base initialization finishes before the validator exists, and ValidatorService binds
            // the rules to this instance only at the end.
            await base.InitializeAsync();

            InlineValidator<UpdateCustomerActivityInput> validator = new InlineValidator<UpdateCustomerActivityInput>();


            // For CustomerId, Guid.Empty fails just as null does. ActivityType and ActivityStatus
            // fail when null, empty or whitespace, and ActivityDate fails when null or
            // default(DateTime).
            validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            validator.RuleFor(x => x.ActivityType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityType"]));
            validator.RuleFor(x => x.ActivityStatus).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityStatus"]));
            validator.RuleFor(x => x.ActivityDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityDate"]));

            ValidatorService = new ValidatorService<UpdateCustomerActivityInput>(validator, this);
        }


	private Guid? customerId;
        public Guid? CustomerId
        { 
            get => customerId; 
            set 
            { 
                SetProperty(ref customerId, value); 
                // Raised after every set, not only on a change, with the assigned value, which can
                // be null.
                CustomerChanged?.Invoke(this, value);
            } 
        }

        /// <summary>
        /// Calling this brings subscribers that were added after CustomerId was set up to date.
        /// </summary>
        public void NotifyCustomerChanged()
        {
            CustomerChanged?.Invoke(this, CustomerId);
        }

	private CustomerDto? customer;
	[NotMapped]
	public CustomerDto? Customer
	{ get => customer; set => SetProperty(ref customer, value); }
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

        private DateTime? activityDate;
        public DateTime? ActivityDate
        { get => activityDate; set => SetProperty(ref activityDate, value); }

        private string? userName;
        public string? UserName
        { get => userName; set => SetProperty(ref userName, value); }
    }
}
