/*
 * Holds one history row that pairs a document number, date, status and user with a source
 * warehouse, an optional target warehouse, a product and a quantity. It defines no validation
 * rules and, unlike the stock document input, does not trim DocumentNumber.
 */
using System;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;

public class WarehouseTransferHistoryDto : ValidatableDto<Guid>
{
    private string documentNumber;
    private DateTime? documentDate;
    /// <summary>
    /// WarehouseId and ProductId are non-nullable, so an unset row reads Guid.Empty for both, while
    /// the target id and Quantity read null.
    /// </summary>
    private Guid warehouseId;
    private string warehouseName;
    private Guid? targetWarehouseId;
    private string targetWarehouseName;
    private Guid productId;
    private string productName;
    private decimal? quantity;
    private string documentStatu;
    private string userName;

    public string DocumentNumber { get => documentNumber; set => SetProperty(ref documentNumber, value); }
    public DateTime? DocumentDate { get => documentDate; set => SetProperty(ref documentDate, value); }
    public Guid WarehouseId { get => warehouseId; set => SetProperty(ref warehouseId, value); }
    public string WarehouseName { get => warehouseName; set => SetProperty(ref warehouseName, value); }
    public Guid? TargetWarehouseId { get => targetWarehouseId; set => SetProperty(ref targetWarehouseId, value); }
    public string TargetWarehouseName { get => targetWarehouseName; set => SetProperty(ref targetWarehouseName, value); }
    public Guid ProductId { get => productId; set => SetProperty(ref productId, value); }
    public string ProductName { get => productName; set => SetProperty(ref productName, value); }
    /// <summary>
    /// Quantity is nullable, so a missing amount stays null rather than becoming zero.
    /// </summary>
    public decimal? Quantity { get => quantity; set => SetProperty(ref quantity, value); }
    public string DocumentStatu { get => documentStatu; set => SetProperty(ref documentStatu, value); }
    public string UserName { get => userName; set => SetProperty(ref userName, value); }
}
