/*
 * Holds an adapter's name, description, type and MAC address, without NetworkInterfaceItem's
 * status, speed or address lists.
 */
namespace Obmerio.SystemInfo;

public sealed class StableNetworkInterfaceItem
{
    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string NetworkInterfaceType { get; set; } = string.Empty;

    public string MacAddress { get; set; } = string.Empty;
}
