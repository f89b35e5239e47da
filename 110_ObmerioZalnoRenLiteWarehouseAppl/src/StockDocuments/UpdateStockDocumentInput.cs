/*
 * Carries the fields sent to update a stock document, matching StockDocumentDto except that the
 * document date has no default and there is no InternalId. Its status starts as "Draft", and its
 * line collection starts empty but non-null. InitializeAsync requires a non-empty document type,
 * warehouse Guid and status, with messages built from the current translations.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using System.Collections.ObjectModel;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments
{
	public class UpdateStockDocumentInput: ValidatableDto<Guid>
	{
		private string documentType;

		private string documentNumber;

		/// <summary>
		/// Unlike StockDocumentDto, the date starts as null, so an update carries a date only if
		/// the caller sets one.
		/// </summary>
		private DateTime? documentDate;

		private Guid warehouseId = default;

		private Guid? targetWarehouseId;

		private string userName;

		private string documentStatu = "Draft";

		private string remark;

		private DateTime? createdDate;

		private DateTime? updatedDate;

		private ObservableCollection<StockDocumentDetailDto> stockDocumentDetails = new ObservableCollection<StockDocumentDetailDto>();


		public override async Task InitializeAsync()
		{
			await base.InitializeAsync();

			var validator = new InlineValidator<UpdateStockDocumentInput>();

			validator.RuleFor(x => x.DocumentType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
			// WarehouseId is a non-nullable Guid, so NotEmpty rejects Guid.Empty;
			// TargetWarehouseId has no rule.
			validator.RuleFor(x => x.WarehouseId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["WarehouseId"]));
			validator.RuleFor(x => x.DocumentStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentStatu"]));

			ValidatorService = new ValidatorService<UpdateStockDocumentInput>(validator, this);
		}

		public string DocumentType { get => documentType; set => SetProperty(ref documentType, value); }
		/// <summary>
		/// Trimming on set stores " A-1 " as "A-1"; a null number stays null.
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
		public ObservableCollection<StockDocumentDetailDto> StockDocumentDetails { get => stockDocumentDetails; set => SetProperty(ref stockDocumentDetails, value); }
	}
}
