/*
 * Holds one currency's translated display name and its code, such as TRY.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class CurrencyTypeItem
{
	public string Name { get; set; }

	public string Code { get; set; }
}
