/*
 * Report row for one product movement on a receipt, with entry and output quantities, unit price,
 * total and shipment status. IProductTransactionDataService.GetAllAsync returns a list of these
 * rows.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels
{
    public partial class ListOfProductTransaction
    {
        public DateTime? TransactionDate { get; set; }
        public Guid? ReceiptId { get; set; }
        public string? ReceiptType { get; set; }
        public Guid? ProductId { get; set; }
        public string? UserName { get; set; }
        public string? UnitType { get; set; }
        public decimal? UnitPrice { get; set; }
        public string? CustomerName { get; set; }
        public string? ProductName { get; set; }
        public decimal? Entry { get; set; }
        public decimal? Output { get; set; }
        public decimal? Total { get; set; }
        public string? ShipmentStatus { get; set; }
    }
}
