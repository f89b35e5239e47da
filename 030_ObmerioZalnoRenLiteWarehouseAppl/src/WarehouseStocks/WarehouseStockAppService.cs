/*
 * Builds stock balances per warehouse and product from stock transaction records, and lists
 * warehouse-transfer document lines, then adds warehouse and product names to both results.
 * GetBalancesAsync reads every transaction detail and header and decides per detail whether its
 * quantity is an entry or an output. It then adds the quantities into one running row per
 * (warehouse, product) pair. GetTransferHistoryAsync keeps only "WarehouseTransfer" documents and
 * expands each into one row per detail line. Both methods end by loading all warehouses and
 * products once to look names up by id. If those lookups fail, names stay unset and the call still
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.WarehouseStocks;

public class WarehouseStockAppService : IWarehouseStockAppService
{
    private readonly IStockTransactionAppService
        _stockTransactionAppService;

    private readonly
        IStockTransactionDetailAppService _stockTransactionDetailAppService;

    private readonly
        IProductAppService _productAppService;

    private readonly
        IWarehouseDefinitionRepository _warehouseDefinitionRepository;

    private readonly IStockDocumentRepository _stockDocumentRepository;

    private readonly IStockDocumentDetailRepository _stockDocumentDetailRepository;

    public WarehouseStockAppService(
        IStockTransactionAppService stockTransactionAppService,
        IStockTransactionDetailAppService
            stockTransactionDetailAppService,
        IProductAppService productAppService,
        IWarehouseDefinitionRepository warehouseDefinitionRepository,
        IStockDocumentRepository stockDocumentRepository,
        IStockDocumentDetailRepository stockDocumentDetailRepository)
    {
        _stockTransactionAppService = stockTransactionAppService;
        _stockTransactionDetailAppService = stockTransactionDetailAppService;
        _productAppService = productAppService;
        _warehouseDefinitionRepository = warehouseDefinitionRepository;
        _stockDocumentRepository = stockDocumentRepository;
        _stockDocumentDetailRepository = stockDocumentDetailRepository;
    }

    /// <summary>
    /// Receipt types whose detail quantity counts as stock coming in. Matching uses exact string
    /// equality, so spelling and case must match the header's ReceiptType.
    /// </summary>
    private static readonly string[] entryReceiptTypes =
    {
        "PurchaseInvoice", "TemporaryPurchaseInvoice",
        "SalesReturnInvoice"
    };

    /// <summary>
    /// Receipt types whose detail quantity counts as stock going out. A header type found in
    /// neither array makes its details drop out of the balance entirely.
    /// </summary>
    private static readonly string[] outputReceiptTypes =
    {
        "SalesInvoice", "TemporarySalesInvoice",
        "PurchaseReturnInvoice"
    };

    /// <summary>
    /// A null warehouseId returns balances for every warehouse. If either read fails, that failed
    /// response is passed on with null data, and no balances are computed.
    /// </summary>
    public async Task<ServiceResponse<List<WarehouseStockBalanceDto>>>
        GetBalancesAsync(
            Guid? warehouseId = null)
    {
        var transactionDetailsResponse =
            await _stockTransactionDetailAppService.ReadAllAsync();

        if (!transactionDetailsResponse.TryGetData(
                out var transactionDetails))
        {
            return ServiceResponseBuilder.FromResult<
                List<WarehouseStockBalanceDto>>(transactionDetailsResponse, null);
        }

        var transactionsResponse =
            await _stockTransactionAppService.ReadAllAsync();

        if (!transactionsResponse.TryGetData(
                out var transactions))
        {
            return ServiceResponseBuilder.FromResult<
                List<WarehouseStockBalanceDto>>(transactionsResponse, null);
        }

        // Maps header id to its receipt type and warehouse for lookup per detail. Header ids must
        // be unique, because ToDictionary throws on a duplicate key.
        var transactionMap =
            transactions.ToDictionary(
                t => t.Id,
                t => (t.ReceiptType, t.WarehouseId));

        // The key's warehouse is nullable, so detail rows with no warehouse of their own are
        // totalled together under a null warehouse.
        var groups =
            new Dictionary<(Guid? WarehouseId, Guid ProductId),
                WarehouseStockBalanceDto>();

        foreach (var detail in transactionDetails)
        {
            // Without a product there is no key to group under, so the row is ignored.
            if (detail.ProductId == null)
            {
                continue;
            }

            decimal entry = 0;
            decimal output = 0;
            Guid? rowWarehouseId;

            // Three cases. If the header is found, its warehouse and receipt type decide the row.
            // If a receipt id is set but no header has that id, the detail is skipped. With no
            // receipt id, the detail's own WarehouseId, Entry and Output are used.
            if (detail.ReceiptId != null &&
                transactionMap.TryGetValue(
                    detail.ReceiptId.Value,
                    out var headerInfo))
            {
                rowWarehouseId = headerInfo.WarehouseId;

                if (entryReceiptTypes.Contains(
                        headerInfo.ReceiptType))
                {
                    // A null Quantity adds 0 rather than failing.
                    entry = detail.Quantity ?? 0;
                }
                else if (outputReceiptTypes.Contains(
                             headerInfo.ReceiptType))
                {
                    output = detail.Quantity ?? 0;
                }
                else
                {
                    // Known header, but its type is neither entry nor output, so the detail adds
                    // nothing.
                    continue;
                }
            }
            else if (detail.ReceiptId != null)
            {
                continue;
            }
            else
            {
                rowWarehouseId = detail.WarehouseId;
                entry = detail.Entry ?? 0;
                output = detail.Output ?? 0;
            }

            // The warehouse filter runs only after the warehouse is resolved, since for
            // receipt-linked details it comes from the header, not the detail.
            if (warehouseId != null &&
                rowWarehouseId != warehouseId)
            {
                continue;
            }

            var key = (rowWarehouseId, detail.ProductId.Value);

            if (!groups.TryGetValue(key, out var balance))
            {
                balance = new WarehouseStockBalanceDto
                {
                    WarehouseId = rowWarehouseId,
                    ProductId = detail.ProductId.Value
                };

                groups[key] = balance;
            }

            balance.EntryQuantity += entry;
            balance.OutputQuantity += output;
            // Recomputed after every detail so it always matches the running totals. Example: a
            // PurchaseInvoice of 10 then a SalesInvoice of 4 for the same key gives entry 10,
            // output 4, balance 6.
            balance.BalanceQuantity =
                balance.EntryQuantity - balance.OutputQuantity;
        }

        var balances = groups.Values.ToList();
        // Names must be filled before sorting, because the sort uses them. Rows whose names were
        // not found keep null, which the default string ordering places first.
        await FillNamesAsync(balances);

        return new ServiceResponse<List<WarehouseStockBalanceDto>>
        {
            IsSuccess = true,
            Data = balances
                .OrderBy(
                    b => b.WarehouseName)
                .ThenBy(b => b.ProductName)
                .ToList()
        };
    }

    public async Task<
            ServiceResponse<List<WarehouseTransferHistoryDto>>>
        GetTransferHistoryAsync(
            Guid? warehouseId = null)
    {
        // Every stock document is loaded, and the filtering below happens in memory.
        var documentsResponse = await _stockDocumentRepository.ReadAllAsync();

        if (!documentsResponse.TryGetData(out var documents))
        {
            return ServiceResponseBuilder.FromResult<
                List<WarehouseTransferHistoryDto>>(documentsResponse, null);
        }

        // With a warehouseId, a transfer matches when that warehouse is either the source or the
        // target, so one transfer appears in the history of both warehouses.
        var transferDocuments = documents
            .Where(d =>
                d.DocumentType == "WarehouseTransfer")
            .Where(d =>
                warehouseId == null ||
                d.WarehouseId == warehouseId ||
                d.TargetWarehouseId == warehouseId)
            .ToList();

        var history =
            new List<WarehouseTransferHistoryDto>();

        foreach (var document in transferDocuments)
        {
            // One detail query is made per matching transfer document.
            var details =
                await _stockDocumentDetailRepository.GetByStockDocumentIdAsync(
                    document.Id);

            foreach (var detail in details)
            {
                // Each detail line becomes its own row with the detail's Id. The document's
                // number, date, warehouses, status and user are repeated on every row from that
                // document.
                history.Add(
                    new WarehouseTransferHistoryDto
                    {
                        Id = detail.Id,
                        DocumentNumber = document.DocumentNumber,
                        DocumentDate = document.DocumentDate,
                        WarehouseId = document.WarehouseId,
                        TargetWarehouseId =
                            document.TargetWarehouseId,
                        ProductId = detail.ProductId,
                        Quantity = detail.Quantity,
                        DocumentStatu = document.DocumentStatu,
                        UserName = document.UserName
                    });
            }
        }

        await FillTransferNamesAsync(history);

        // Newest documents come first. Rows with the same date are ordered by document number
        // ascending.
        return new ServiceResponse<
            List<WarehouseTransferHistoryDto>>
        {
            IsSuccess = true,
            Data = history
                .OrderByDescending(
                    h => h.DocumentDate)
                .ThenBy(h => h.DocumentNumber)
                .ToList()
        };
    }

    /// <summary>
    /// One warehouse lookup fills both the source and the target names. If either read fails, that
    /// group of names is skipped, and the other is still filled.
    /// </summary>
    private async Task FillTransferNamesAsync(
        List<WarehouseTransferHistoryDto> history)
    {
        var warehousesResponse =
            await _warehouseDefinitionRepository.ReadAllAsync();

        if (warehousesResponse.TryGetData(
                out var warehouses))
        {
            // Warehouse ids must be unique here, as ToDictionary throws on a duplicate key. The
            // same holds for product ids below.
            var warehouseNames =
                warehouses.ToDictionary(
                    w => w.Id,
                    w => w.Name);

            foreach (var item in history)
            {
                if (warehouseNames.TryGetValue(
                        item.WarehouseId,
                        out var warehouseName))
                {
                    item.WarehouseName =
                        warehouseName;
                }

                // The target warehouse is optional. Its name is set only when an id is present and
                // a warehouse with that id exists.
                if (item.TargetWarehouseId != null &&
                    warehouseNames.TryGetValue(
                        item.TargetWarehouseId.Value,
                        out var targetWarehouseName))
                {
                    item.TargetWarehouseName =
                        targetWarehouseName;
                }
            }
        }

        var productsResponse =
            await _productAppService.ReadAllAsync();

        if (productsResponse.TryGetData(
                out var products))
        {
            var productNames =
                products.ToDictionary(
                    p => p.Id,
                    p => p.ProductName);

            foreach (var item in history)
            {
                if (productNames.TryGetValue(
                        item.ProductId,
                        out var productName))
                {
                    item.ProductName = productName;
                }
            }
        }
    }

    /// <summary>
    /// Works like FillTransferNamesAsync but for balance rows. Rows are changed in place, so the
    /// caller's list carries the names afterwards.
    /// </summary>
    private async Task FillNamesAsync(
        List<WarehouseStockBalanceDto> balances)
    {
        var warehousesResponse =
            await _warehouseDefinitionRepository.ReadAllAsync();

        if (warehousesResponse.TryGetData(
                out var warehouses))
        {
            var warehouseNames =
                warehouses.ToDictionary(
                    w => w.Id,
                    w => w.Name);

            // Rows grouped under a null warehouse are skipped and keep a null WarehouseName.
            foreach (var balance in balances.Where(b =>
                         b.WarehouseId.HasValue))
            {
                if (warehouseNames.TryGetValue(
                        balance.WarehouseId!.Value,
                        out var warehouseName))
                {
                    balance.WarehouseName =
                        warehouseName;
                }
            }
        }

        var productsResponse =
            await _productAppService.ReadAllAsync();

        if (productsResponse.TryGetData(
                out var products))
        {
            var productNames =
                products.ToDictionary(
                    p => p.Id,
                    p => p.ProductName);

            // GetBalancesAsync always sets ProductId, so this filter only guards the nullable
            // type.
            foreach (var balance in balances.Where(b =>
                         b.ProductId.HasValue))
            {
                if (productNames.TryGetValue(
                        balance.ProductId!.Value,
                        out var productName))
                {
                    balance.ProductName = productName;
                }
            }
        }

    }
}
