/*
 * A name and code pair; both default to empty strings.
 */
namespace Obmerio.Devices.CashDrawer;

public class CashDrawerBrandItem
{
    public string Name { get; set; } = string.Empty;

    public string Code { get; set; } = string.Empty;
}
