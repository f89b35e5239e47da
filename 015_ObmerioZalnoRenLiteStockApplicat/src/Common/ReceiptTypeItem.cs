/*
 * Plain holder for a receipt type's display name, code and type strings.
 */
namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common
{
    public class ReceiptTypeItem
    {
        public string DisplayName { get; set; }
        public string Code { get; set; }
        public string Type { get; set; }
    }
}
