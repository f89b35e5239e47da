/*
 * Holds a receipt type's display name, code and one-letter grouping Type.
 */
namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class ReceiptTypeItem
{
	public string DisplayName { get; set; }

	public string Code { get; set; }

	public string Type { get; set; }
}
