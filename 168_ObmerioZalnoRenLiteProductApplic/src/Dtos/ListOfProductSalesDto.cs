/*
 * Holds one product sales row: the product, its buy and unit prices, unit type, quantity, total,
 * cost, balance, the user and customer involved, the product group, a remark and the transaction
 * date. InitializeAsync awaits the base setup and then requires only ProductName, so every other
 * value may stay null. UnitTypeName is computed on each read. It resolves UnitTypeManager from the
 * host, maps UnitType to a resource key, and looks that key up in L.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    public class ListOfProductSalesDto : ValidatableDto<int>
    {
        /// <summary>
        /// Backing fields, all nullable or reference types, so a new row starts with every value
        /// null.
        /// </summary>
        int? productId;
        string productName;
        decimal? buyPrice;
        decimal? unitPrice;
        string unitType;
        decimal? quantity;
        decimal? total;
        decimal? cost;
        decimal? balance;
        string userName;
        int? customerId;
        string customerName;
        int? productGroupId;
        string productGroupName;
        string remark;
        DateTime? transactionDate;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var validator = new InlineValidator<ListOfProductSalesDto>();

            // The only rule: the product name must not be null, empty or whitespace only. The
            // localized message names the ProductName field.
            validator.RuleFor(x => x.ProductName)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductName"]));

            // The validator is wrapped together with this instance; this is the only place in the
            // class that assigns ValidatorService.
            ValidatorService = new ValidatorService<ListOfProductSalesDto>(validator, this);

        }

        /// <summary>
        /// Product id
        /// </summary>
        public int? ProductId
        {
            get => productId;
            set => SetProperty(ref productId, value);
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName
        {
            get => productName;
            set => SetProperty(ref productName, value);
        }

        /// <summary>
        /// BuyPrice
        /// </summary>
        public decimal? BuyPrice
        {
            get => buyPrice;
            set => SetProperty(ref buyPrice, value);
        }

        /// <summary>
        /// Unit price
        /// </summary>
        public decimal? UnitPrice
        {
            get => unitPrice;
            set => SetProperty(ref unitPrice, value);
        }

        /// <summary>
        /// Unit type
        /// </summary>
        public string UnitType
        {
            // UnitTypeName depends on this value. It has no field of its own and is looked up
            // again each time it is read, so it always follows the current UnitType.
            get => unitType;
            set => SetProperty(ref unitType, value);
        }

        /// <summary>
        /// Unit type for localization
        /// </summary>
        public string UnitTypeName => L[Obmerio.Core.Common.HostManager.GetRequiredService<UnitTypeManager>().ResourceKey(UnitType)];

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal? Quantity
        {
            get => quantity;
            set => SetProperty(ref quantity, value);
        }

        /// <summary>
        /// Total price
        /// </summary>
        public decimal? Total
        {
            // Total and Cost are stored as given. Nothing in this class computes them from
            // Quantity, UnitPrice or BuyPrice.
            get => total;
            set => SetProperty(ref total, value);
        }

        /// <summary>
        /// Total cost
        /// </summary>
        public decimal? Cost
        {
            get => cost;
            set => SetProperty(ref cost, value);
        }

        /// <summary>
        /// Balance
        /// </summary>
        public decimal? Balance
        {
            // Balance is also a plain stored value with no rule.
            get => balance;
            set => SetProperty(ref balance, value);
        }

        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        public int? CustomerId
        {
            get => customerId;
            set => SetProperty(ref customerId, value);
        }

        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
        }

        public int? ProductGroupId
        {
            get => productGroupId;
            set => SetProperty(ref productGroupId, value);
        }

        public string ProductGroupName
        {
            get => productGroupName;
            set => SetProperty(ref productGroupName, value);
        }

        public string Remark
        {
            get => remark;
            set => SetProperty(ref remark, value);
        }

        /// <summary>
        /// Written on a single line, but it works like the others: it reads the field and writes
        /// through SetProperty.
        /// </summary>
        public DateTime? TransactionDate { get => transactionDate; set => SetProperty(ref transactionDate, value); }
    }
}
