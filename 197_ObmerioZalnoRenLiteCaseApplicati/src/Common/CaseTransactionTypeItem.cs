/*
 * One transaction type: its stored Code, localized DisplayName and a Type group marker.
 */
namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common
{
    public class CaseTransactionTypeItem
    {
        public string Type { get; set; }
        public string DisplayName { get; set; }
        public string Code { get; set; }
    }
}
