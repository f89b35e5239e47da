/*
 * Holds the fields for creating a customer activity and builds its validator in InitializeAsync,
 * requiring CustomerId, ActivityType, ActivityStatus and ActivityDate. The CustomerId setter
 * stores the value through SetProperty and then raises CustomerChanged with it.
 * NotifyCustomerChanged raises the same event from the stored value on request. Customer holds a
 * CustomerDto next to the id and is marked NotMapped.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities
{
	public class CreateCustomerActivityInput:ValidatableDto<Guid>
    	{
        public event EventHandler<Guid?>? CustomerChanged;
        public override async Task InitializeAsync()
        {
            // Base setup runs first; ValidatorService is assigned only after all four rules are
            // registered.
            await base.InitializeAsync();

            InlineValidator<CreateCustomerActivityInput> validator = new InlineValidator<CreateCustomerActivityInput>();


            // NotEmpty fails a Guid? that is null or Guid.Empty, a string that is null, empty or
            // whitespace, and a DateTime? that is null or default. Each message formats
            // L["FieldCantBeNullOrEmpty"] with the field's own L entry.
            validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
            validator.RuleFor(x => x.ActivityType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityType"]));
            validator.RuleFor(x => x.ActivityStatus).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityStatus"]));
            validator.RuleFor(x => x.ActivityDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ActivityDate"]));

            ValidatorService = new ValidatorService<CreateCustomerActivityInput>(validator, this);
        }


	private Guid? customerId;
        public Guid? CustomerId
        { 
            get => customerId; 
            set 
            { 
                SetProperty(ref customerId, value); 
                // The event is raised on every assignment, whatever SetProperty did, so setting
                // the same id twice notifies twice; the argument may be null.
                CustomerChanged?.Invoke(this, value);
            } 
        }

        /// <summary>
        /// Pushes the current id to subscribers without assigning it, for instance to one that
        /// subscribed after CustomerId was set.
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
