/*
 * Carries the fields for creating a stock document and its detail lines, and stores every property
 * write through the base SetProperty. The rules exist only after InitializeAsync has run, because
 * that method builds the validator and hands it, together with this instance, to ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;

public class CreateStockDocumentInput : ValidatableDto<Guid>
{
    private string documentType;
    private string documentNumber;
    /// <summary>
    /// Defaults to the local clock reading taken when the object is constructed, not when it is
    /// saved or validated.
    /// </summary>
    private DateTime? documentDate = DateTime.Now;
    private Guid warehouseId;
    private Guid? targetWarehouseId;
    private string userName;
    /// <summary>
    /// Starts as "Draft", so the status rule passes unless a caller sets it to null, empty or
    /// whitespace.
    /// </summary>
    private string documentStatu = "Draft";
    private string remark;
    private DateTime? createdDate;
    private DateTime? updatedDate;

    /// <summary>
    /// Created empty so detail lines can be added at once; the setter replaces the whole collection
    /// rather than its contents.
    /// </summary>
    private System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto> stockDocumentDetails = new System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto>();

    public string DocumentType { get => documentType; set => SetProperty(ref documentType, value); }
    /// <summary>
    /// Trims before storing: "  A-17 " is kept as "A-17", and null stays null.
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
    public System.Collections.ObjectModel.ObservableCollection<StockDocumentDetailDto> StockDocumentDetails { get => stockDocumentDetails; set => SetProperty(ref stockDocumentDetails, value); }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Only type, warehouse and status get rules; DocumentNumber, TargetWarehouseId and the
        // detail lines are not checked here. NotEmpty rejects a null, empty or whitespace type,
        // and it rejects a WarehouseId equal to Guid.Empty, the value of an unset Guid. Each
        // message is formatted once, at this point.
        var inlineValidator = new InlineValidator<CreateStockDocumentInput>();
        inlineValidator.RuleFor(x => x.DocumentType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
        inlineValidator.RuleFor(x => x.WarehouseId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["WarehouseId"]));
        inlineValidator.RuleFor(x => x.DocumentStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentStatu"]));

        ValidatorService = new ValidatorService<CreateStockDocumentInput>(inlineValidator, this);
    }
}
