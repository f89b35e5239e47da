/*
 * Holds one selectable option: a stable code and its display text.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankOptionItem
    {
        public string DisplayName { get; set; }
        public string Code { get; set; }
    }
}
