/*
 * Brand entry with a name and a code, both defaulting to empty strings.
 */
namespace Obmerio.Devices.BarcodeReader;

public class BarcodeReaderBrandItem
{
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}
