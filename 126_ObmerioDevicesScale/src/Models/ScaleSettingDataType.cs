/*
 * Kinds of value a scale setting holds, including connection-specific lists.
 */
namespace Obmerio.Devices.Scale.Models;

public enum ScaleSettingDataType
{
    String,
    Integer,
    Decimal,
    Boolean,
    Password,
    Url,
    SerialPorts,
    BaudRates,
    ConnectionTypes
}
