/*
 * Holds one payment type's translated display name and its fixed code.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class PaymentTypeItem
{
	public string DisplayName { get; set; }

	public string Code { get; set; }
}
