/*
 * Report row keyed through Entity<Guid> that carries a group's name, its active flag and nullable
 * buying and selling amounts.
 */
using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels
{
    public class CustomerGroupBusinessAmountTotals : Entity<Guid>
    {
        public string GroupName { get; set; }
        public bool IsActive { get; set; }
        public decimal? BuyingAmount { get; set; }
        public decimal? SellingAmount { get; set; }
    }
}
