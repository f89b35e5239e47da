/*
 * Names the kinds of value a device setting can take.
 */
namespace Obmerio.FiscalCashRegister.Models;

public enum FcrSettingDataType
{
    String = 0,
    Integer = 1,
    Decimal = 2,
    Boolean = 3,
    Password = 4,
    Url = 5,
    SerialPorts = 6,
    BaudRates = 7,
    ConnectionTypes = 8
}
