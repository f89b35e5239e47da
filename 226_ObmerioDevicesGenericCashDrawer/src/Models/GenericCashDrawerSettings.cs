/*
 * Holds one drawer's port, line speed, kick pin, pulse length and connection kind, with defaults
 * for all but the port.
 */
namespace Obmerio.Devices.Generic.CashDrawer.Models;

public sealed record GenericCashDrawerSettings(
    string PortName,
    int BaudRate = 9600,
    int KickPin = 2,
    int KickPulseMs = 200,
    GenericCashDrawerConnectionType ConnectionType = GenericCashDrawerConnectionType.SerialPort);

public enum GenericCashDrawerConnectionType
{
    SerialPort,
    UsbPrinterShare
}
