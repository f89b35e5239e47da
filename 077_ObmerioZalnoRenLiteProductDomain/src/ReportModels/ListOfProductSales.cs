/*
 * Report row for one sold product line, keyed by the int from Entity<int>. Its product, customer
 * and group ids are int? as well, unlike the Guid ids of the product entities.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels
{
    public class ListOfProductSales : Obmerio.Core.Data.Entity<int>
    {
        public int? ProductId { get; set; }
        public string? ProductName { get; set; }
        public decimal? BuyPrice { get; set; }
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// ADET, GRAM, KG, LT.. gibi
        /// </summary>
        public string? UnitType { get; set; }


        /// <summary>
        /// NotMapped leaves this out of the Entity Framework mapping, so it gets no column and has
        /// to be filled in code.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string? UnitTypeName { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Total { get; set; }
        public decimal? Cost { get; set; }
        public decimal? Balance { get; set; }
        public string? UserName { get; set; }
        public int? CustomerId { get; set; }
        public string? CustomerName { get; set; }
        public int? ProductGroupId { get; set; }
        public string? ProductGroupName { get; set; }
        public string? Remark { get; set; }
        public DateTime? TransactionDate { get; set; }
    }
}
