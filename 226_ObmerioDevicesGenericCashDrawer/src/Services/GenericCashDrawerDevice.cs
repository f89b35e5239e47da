/*
 * Sends kick and status commands to a cash drawer over a serial port or a printer-share path,
 * opening a new connection for each command and disposing it afterwards. Because no connection is
 * kept, ConnectAsync only checks that a serial port name exists and DisconnectAsync has nothing to
 * release. OpenAsync picks a kick sequence and hands it to SendBytesAsync, which writes either to
 * a file stream or to a port built by OpenSerialPort. Errors become result objects, while
 * cancellation is rethrown.
 */
using System.IO.Ports;
using Obmerio.Devices.CashDrawer.Abstractions;
using Obmerio.Devices.CashDrawer.Models;
using Obmerio.Devices.Generic.CashDrawer.Models;

namespace Obmerio.Devices.Generic.CashDrawer.Services;

public sealed class GenericCashDrawerDevice(GenericCashDrawerSettings settings) : ICashDrawerDevice
{
    private static readonly byte[] KickPin2Command = [0x1B, 0x70, 0x00, 0x19, 0x19];
    private static readonly byte[] KickPin5Command = [0x1B, 0x70, 0x01, 0x19, 0x19];
    private static readonly byte[] StatusQueryCommand = [0x10, 0x04, 0x04];

    private readonly GenericCashDrawerSettings _settings = settings ?? throw new ArgumentNullException(nameof(settings));

    public string Brand => "Generic";
    public string Model => "ESC/POS CashDrawer";

    public ValueTask<CashDrawerOperationResult> ConnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Only serial connections are checked here; a share path is first touched when a
            // command is sent.
            if (_settings.ConnectionType == GenericCashDrawerConnectionType.SerialPort)
            {
                var availablePorts = SerialPort.GetPortNames();
                // The comparison ignores case, so "com1" matches a listed "COM1".
                if (!availablePorts.Contains(_settings.PortName, StringComparer.OrdinalIgnoreCase))
                    return ValueTask.FromResult(CashDrawerOperationResult.Failure("PortNotFound",
                        $"Seri port '{_settings.PortName}' bulunamadı."));
            }

            return ValueTask.FromResult(CashDrawerOperationResult.Success());
        }
        catch (Exception ex)
        {
            return ValueTask.FromResult(CashDrawerOperationResult.Failure("ConnectError", ex.Message));
        }
    }

    public ValueTask<CashDrawerOperationResult> DisconnectAsync(CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(CashDrawerOperationResult.Success());

    public async ValueTask<CashDrawerOperationResult> OpenAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Any KickPin other than 5, including invalid values such as 3, uses the pin-2
            // sequence.
            var kickCommand = _settings.KickPin == 5 ? KickPin5Command : KickPin2Command;
            await SendBytesAsync(kickCommand, cancellationToken).ConfigureAwait(false);
            return CashDrawerOperationResult.Success();
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown rather than turned into a failure result, so callers can
            // tell an aborted kick from a failed one.
            throw;
        }
        catch (Exception ex)
        {
            return CashDrawerOperationResult.Failure("OpenError", ex.Message);
        }
    }

    public async ValueTask<CashDrawerDiagnosticsResult> PullDiagnosticsAsync(
        CancellationToken cancellationToken = default)
    {
        // Status replies are read only from serial ports, so share connections report success with
        // an Unknown status.
        if (_settings.ConnectionType != GenericCashDrawerConnectionType.SerialPort)
            return new CashDrawerDiagnosticsResult(true, "Durum sorgulaması USB paylaşımında desteklenmez.",
                CashDrawerStatus.Unknown);

        try
        {
            using var port = OpenSerialPort();
            port.Open();
            port.Write(StatusQueryCommand, 0, StatusQueryCommand.Length);
            // This gives the drawer 150 ms to reply; with no byte waiting, the status stays
            // Unknown.
            await Task.Delay(150, cancellationToken).ConfigureAwait(false);

            var status = CashDrawerStatus.Unknown;
            if (port.BytesToRead > 0)
            {
                var response = port.ReadByte();
                // Only bit 0x04 of the first reply byte is tested: a reply of 0x16 means Open and
                // 0x12 means Closed.
                status = (response & 0x04) != 0 ? CashDrawerStatus.Open : CashDrawerStatus.Closed;
            }

            return new CashDrawerDiagnosticsResult(true, "Tanılama başarılı.", status,
                new Dictionary<string, string> { ["RawStatus"] = status.ToString() });
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            return new CashDrawerDiagnosticsResult(false, ex.Message, CashDrawerStatus.Unknown);
        }
    }

    private async Task SendBytesAsync(byte[] data, CancellationToken cancellationToken)
    {
        if (_settings.ConnectionType == GenericCashDrawerConnectionType.UsbPrinterShare)
        {
            // For shares, PortName is used as a file path, and FileShare.ReadWrite lets other
            // handles to it stay open.
            await using var stream = new FileStream(_settings.PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            await stream.WriteAsync(data, cancellationToken).ConfigureAwait(false);
        }
        else
        {
            using var port = OpenSerialPort();
            port.Open();
            port.Write(data, 0, data.Length);
            // The port stays open for KickPulseMs before disposal closes it.
            await Task.Delay(_settings.KickPulseMs, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The port uses 8 data bits, no parity and one stop bit, and reads and writes time out after
    /// 500 ms.
    /// </summary>
    private SerialPort OpenSerialPort() => new(_settings.PortName, _settings.BaudRate, Parity.None, 8, StopBits.One)
    {
        ReadTimeout = 500,
        WriteTimeout = 500
    };
}
