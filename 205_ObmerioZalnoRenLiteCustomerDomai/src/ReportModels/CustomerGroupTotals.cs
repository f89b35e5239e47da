/*
 * Report row pairing a customer group name with its nullable total.
 */
namespace Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels
{
    public class CustomerGroupTotals
    {
        public string CustomerGroupName { get; set; }
        public decimal? GroupTotal { get; set;}
    }
}
