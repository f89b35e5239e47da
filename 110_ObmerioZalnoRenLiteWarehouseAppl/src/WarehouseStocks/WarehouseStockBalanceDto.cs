/*
 * Holds one warehouse-and-product row of entry, output and balance quantities, with names beside
 * the ids. It adds no validation rules and stores each value through the base SetProperty.
 */
using System;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;

public class WarehouseStockBalanceDto : ValidatableDto<Guid>
{
    private Guid? warehouseId;
    private string warehouseName;
    private Guid? productId;
    private string productName;
    private decimal entryQuantity;
    private decimal outputQuantity;
    /// <summary>
    /// BalanceQuantity is assigned independently; nothing in this class derives it from
    /// EntryQuantity and OutputQuantity, and all three start at zero.
    /// </summary>
    private decimal balanceQuantity;

    public Guid? WarehouseId { get => warehouseId; set => SetProperty(ref warehouseId, value); }
    public string WarehouseName { get => warehouseName; set => SetProperty(ref warehouseName, value); }
    public Guid? ProductId { get => productId; set => SetProperty(ref productId, value); }
    public string ProductName { get => productName; set => SetProperty(ref productName, value); }
    public decimal EntryQuantity { get => entryQuantity; set => SetProperty(ref entryQuantity, value); }
    public decimal OutputQuantity { get => outputQuantity; set => SetProperty(ref outputQuantity, value); }
    public decimal BalanceQuantity { get => balanceQuantity; set => SetProperty(ref balanceQuantity, value); }
}
