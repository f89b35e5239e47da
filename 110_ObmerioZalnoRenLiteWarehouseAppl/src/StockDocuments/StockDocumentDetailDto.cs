/*
 * Holds one stock document line bound to a product, with nullable quantity, counted, system and
 * current quantities, a unit price and a remark. Every property except InternalId goes through
 * SetProperty.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments
{
	public class StockDocumentDetailDto: ValidatableDto<Guid>
	{
		private Guid stockDocumentId = default;
		
		private Guid productId = default;
		
		private decimal? quantity;
		
		private decimal? countedQuantity;
		
		private decimal? systemQuantity;
		
		private decimal? currentQuantity;
		
		private decimal? unitPrice;
		
		private string remark;

		

		public int InternalId { get; set; }


		/// <summary>
		/// The validator is built only after base initialization, because the label lookup L is
		/// used to compose the message.
		/// </summary>
		public override async Task InitializeAsync()
		{
			await base.InitializeAsync();

			var validator = new InlineValidator<StockDocumentDetailDto>();

			// ProductId is the only rule. NotEmpty fails on Guid.Empty, which is the field's
			// default, so a line counts as invalid until a product is set. The message text is
			// formatted once here, so it keeps the language that was active at initialization.
			validator.RuleFor(x => x.ProductId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductId"]));

			ValidatorService = new ValidatorService<StockDocumentDetailDto>(validator, this);
		}

		public Guid StockDocumentId { get => stockDocumentId; set => SetProperty(ref stockDocumentId, value); }
		public Guid ProductId { get => productId; set => SetProperty(ref productId, value); }
		public decimal? Quantity { get => quantity; set => SetProperty(ref quantity, value); }
		public decimal? CountedQuantity { get => countedQuantity; set => SetProperty(ref countedQuantity, value); }
		public decimal? SystemQuantity { get => systemQuantity; set => SetProperty(ref systemQuantity, value); }
		public decimal? CurrentQuantity { get => currentQuantity; set => SetProperty(ref currentQuantity, value); }
		public decimal? UnitPrice { get => unitPrice; set => SetProperty(ref unitPrice, value); }
		public string Remark { get => remark; set => SetProperty(ref remark, value); }
	}
}
