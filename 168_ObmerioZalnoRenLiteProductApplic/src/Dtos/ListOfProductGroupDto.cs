/*
 * Holds one product group row: its name, an active flag, and buying and selling totals.
 * InitializeAsync awaits the base setup, then builds a validator whose only rule requires
 * GroupName, and hands it with this instance to a ValidatorService. GroupName and IsActive write
 * through SetProperty, while the two amount properties assign their fields directly.
 */
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    public class ListOfProductGroupDto : ValidatableDto<int>
    {
        string groupName;

        /// <summary>
        /// Non-nullable, so a new group starts as false until it is set.
        /// </summary>
        bool isActive;

        /// <summary>
        /// Group totals. Their properties below bypass SetProperty, and no validation rule covers
        /// them.
        /// </summary>
        decimal? buyingAmount;
        decimal? sellingAmount;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<ListOfProductGroupDto>();

            // NotEmpty rejects a group name that is null, empty or whitespace only.
            validator.RuleFor(x => x.GroupName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["GroupName"]));

            ValidatorService = new ValidatorService<ListOfProductGroupDto>(validator, this);

        }

        /// <summary>
        /// Group name
        /// </summary>
        public string GroupName
        {
            get => groupName;
            set => SetProperty(ref groupName, value);
        }

        /// <summary>
        /// Group is active
        /// </summary>
        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value);
        }

        /// <summary>
        /// Buying total amount
        /// </summary>
        public decimal? BuyingAmount { get => buyingAmount; set => buyingAmount = value; }

        /// <summary>
        /// Selling total amount
        /// </summary>
        public decimal? SellingAmount { get => sellingAmount; set => sellingAmount = value; }
    }
}
