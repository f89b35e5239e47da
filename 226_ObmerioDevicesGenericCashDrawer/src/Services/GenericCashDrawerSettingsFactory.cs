/*
 * Turns a string dictionary into GenericCashDrawerSettings, using a default for each missing or
 * unparsable entry.
 */
using Obmerio.Devices.Generic.CashDrawer.Models;

namespace Obmerio.Devices.Generic.CashDrawer.Services;

public sealed class GenericCashDrawerSettingsFactory
{
    public GenericCashDrawerSettings Create(IReadOnlyDictionary<string, string> settings)
    {
        ArgumentNullException.ThrowIfNull(settings);
        // The keys are the record's property names, so renaming a property changes the key
        // expected, and a missing key leaves its variable null.
        settings.TryGetValue(nameof(GenericCashDrawerSettings.PortName), out var portName);
        settings.TryGetValue(nameof(GenericCashDrawerSettings.BaudRate), out var baud);
        settings.TryGetValue(nameof(GenericCashDrawerSettings.KickPin), out var kickPin);
        settings.TryGetValue(nameof(GenericCashDrawerSettings.KickPulseMs), out var kickMs);
        settings.TryGetValue(nameof(GenericCashDrawerSettings.ConnectionType), out var connType);

        // Parsing ignores case, and Enum.TryParse also accepts numeric text, so "1" selects
        // UsbPrinterShare.
        var connectionType = Enum.TryParse<GenericCashDrawerConnectionType>(connType, true, out var ct)
            ? ct
            : GenericCashDrawerConnectionType.SerialPort;

        // Parsed numbers are not range-checked: a KickPin of 3 is kept, and a missing PortName
        // becomes "COM1".
        return new GenericCashDrawerSettings(
            PortName: portName ?? "COM1",
            BaudRate: int.TryParse(baud, out var b) ? b : 9600,
            KickPin: int.TryParse(kickPin, out var kp) ? kp : 2,
            KickPulseMs: int.TryParse(kickMs, out var km) ? km : 200,
            ConnectionType: connectionType);
    }
}
