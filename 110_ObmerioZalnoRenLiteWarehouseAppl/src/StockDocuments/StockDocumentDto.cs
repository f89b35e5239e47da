using System;
using System.Threading.Tasks;
using FluentValidation;
using System.Collections.ObjectModel;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments
{
	/// <summary>
	/// Carries a stock document header and its lines for display and editing. It starts with a date
	/// of construction time, status "Draft" and an empty, non-null line collection. InitializeAsync
	/// attaches a validator that requires a document type, a non-empty warehouse Guid and a status.
	/// The target warehouse, number and dates are not checked.
	/// </summary>
	public class StockDocumentDto: ValidatableDto<Guid>
	{
		private string documentType;

		private string documentNumber;

		/// <summary>
		/// The date is taken from the local clock when the object is created, not when the document
		/// is saved.
		/// </summary>
		private DateTime? documentDate = DateTime.Now;

		private Guid warehouseId = default;

		private Guid? targetWarehouseId;

		private string userName;

		/// <summary>
		/// This literal matches StockDocumentStatuManager.Draft; the two must stay equal for the
		/// status to match an entry in that manager's list.
		/// </summary>
		private string documentStatu = "Draft";

		private string remark;

		private DateTime? createdDate;

		private DateTime? updatedDate;

		private ObservableCollection<StockDocumentDetailDto> stockDocumentDetails = new ObservableCollection<StockDocumentDetailDto>();


		public int InternalId { get; set; }

		public override async Task InitializeAsync()
		{
			await base.InitializeAsync();

			var validator = new InlineValidator<StockDocumentDto>();

			validator.RuleFor(x => x.DocumentType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
			validator.RuleFor(x => x.WarehouseId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["WarehouseId"]));
			// Since the status starts as "Draft", this rule fails only if a caller sets it to null
			// or empty.
			validator.RuleFor(x => x.DocumentStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentStatu"]));

			ValidatorService = new ValidatorService<StockDocumentDto>(validator, this);
		}

		public string DocumentType { get => documentType; set => SetProperty(ref documentType, value); }
		/// <summary>
		/// Trimming happens on set, so " 001 " is stored as "001", while null stays null because of
		/// the null-conditional call.
		/// </summary>
		public string DocumentNumber { get => documentNumber; set => SetProperty(ref documentNumber, value?.Trim()); }
		public DateTime? DocumentDate { get => documentDate; set => SetProperty(ref documentDate, value); }
		public Guid WarehouseId { get => warehouseId; set => SetProperty(ref warehouseId, value); }
		public Guid? TargetWarehouseId { get => targetWarehouseId; set => SetProperty(ref targetWarehouseId, value); }
		public string UserName { get => userName; set => SetProperty(ref userName, value); }
		public string DocumentStatu { get => documentStatu; set => SetProperty(ref documentStatu, value); }
		public string Remark { get => remark; set => SetProperty(ref remark, value); }
		public DateTime? CreatedDate { get => createdDate; set => SetProperty(ref createdDate, value); }
		public DateTime? UpdatedDate { get => updatedDate; set => SetProperty(ref updatedDate, value); }
		/// <summary>
		/// Replacing the whole collection goes through SetProperty, but adding or removing lines
		/// changes only the collection itself.
		/// </summary>
		public ObservableCollection<StockDocumentDetailDto> StockDocumentDetails { get => stockDocumentDetails; set => SetProperty(ref stockDocumentDetails, value); }
	}
}
