/*
 * Immutable serial-port settings for one reader, with a default for every value except the port
 * name.
 */
namespace Obmerio.Devices.Generic.BarcodeReader.Models;

public sealed record GenericBarcodeReaderSettings(
    string PortName,
    int BaudRate = 9600,
    int ReadTimeoutMs = 5000,
    string LineTerminator = "\r");
