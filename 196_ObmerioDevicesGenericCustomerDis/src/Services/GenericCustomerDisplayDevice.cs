/*
 * Drives a serial-port customer display by writing raw command bytes and ASCII text through one
 * SerialPort held in _port. ConnectAsync must run first, because it opens the port and sends the
 * init bytes, and the write paths check that the port is open. The Show methods build display
 * lines from basket, payment or welcome data and pass them to WriteAsync, which clears the screen,
 * selects each row and sends padded text. The connect, disconnect, clear and write methods catch
 * exceptions and return them as failure results with a code.
 */
using System.IO.Ports;
using System.Text;
using Microsoft.Extensions.Options;
using Obmerio.Devices.CustomerDisplay.Abstractions;
using Obmerio.Devices.CustomerDisplay.Models;
using Obmerio.Devices.Generic.CustomerDisplay.Settings;

namespace Obmerio.Devices.Generic.CustomerDisplay.Services;

/// <summary>
/// Generic (ESCPOS uyumlu) Customer Display cihaz sürücüsü.
/// Serial port üzerinden ESCPOS display komutlarıyla iletişim kurar.
/// </summary>
public sealed class GenericCustomerDisplayDevice : ICustomerDisplayDevice, IDisposable
{
    private readonly GenericCustomerDisplaySettings _settings;
    /// <summary>
    /// Null until ConnectAsync creates it and null again after Dispose; a closed but non-null port
    /// counts as disconnected, since every check tests IsOpen.
    /// </summary>
    private SerialPort? _port;

    /// <summary>
    /// ESCPOS komut dizileri.
    /// </summary>
    private static readonly byte[] CmdInit = [0x1B, 0x40];
    private static readonly byte[] CmdCursorHome = [0x0B];
    private static readonly byte[] CmdClearDisplay = [0x1B, 0x40, 0x0B];
    private static readonly byte[] CmdSetLine1 = [0x1B, 0x51, 0x41];
    private static readonly byte[] CmdSetLine2 = [0x1B, 0x51, 0x42];

    /// <inheritdoc />
    public string Brand => _settings.Brand;
    /// <inheritdoc />
    public string Model => _settings.Model;
    /// <inheritdoc />
    public int LineCount => _settings.LineCount;
    /// <inheritdoc />
    public int LineWidth => _settings.LineWidth;

    public GenericCustomerDisplayDevice(IOptions<GenericCustomerDisplaySettings> options)
    {
        ArgumentNullException.ThrowIfNull(options);
        _settings = options.Value;
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> ConnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // An open port is reused and reported as success with the AlreadyConnected code, and
            // the init bytes are not sent again.
            if (_port?.IsOpen==true)
                return ValueTask.FromResult(CustomerDisplayOperationResult.Success("AlreadyConnected", "Already connected."));

            if (string.IsNullOrWhiteSpace(_settings.PortName))
                return ValueTask.FromResult(CustomerDisplayOperationResult.Failure("NoPortName", "PortName is not configured."));

            // Each connect after a close builds a new SerialPort with 2000 ms read and write
            // timeouts; if Open fails, the catch reports ConnectError.
            _port=new SerialPort(_settings.PortName, _settings.BaudRate)
            {
                Encoding=Encoding.ASCII,
                ReadTimeout=2000,
                WriteTimeout=2000
            };
            _port.Open();

            // Initialize display
            SendBytes(CmdInit);

            return ValueTask.FromResult(CustomerDisplayOperationResult.Success());
        }
        catch(Exception ex)
        {
            return ValueTask.FromResult(CustomerDisplayOperationResult.Failure("ConnectError", ex.Message));
        }
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> DisconnectAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Close leaves _port set, so a later ConnectAsync sees IsOpen false and opens a new
            // port; with no port this returns plain success.
            _port?.Close();
            return ValueTask.FromResult(CustomerDisplayOperationResult.Success());
        }
        catch(Exception ex)
        {
            return ValueTask.FromResult(CustomerDisplayOperationResult.Failure("DisconnectError", ex.Message));
        }
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> ClearAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Throws when the port is not connected, and the catch turns this into a ClearError
            // failure carrying the message "Device is not connected."
            EnsureConnected();
            SendBytes(CmdClearDisplay);
            return ValueTask.FromResult(CustomerDisplayOperationResult.Success());
        }
        catch(Exception ex)
        {
            return ValueTask.FromResult(CustomerDisplayOperationResult.Failure("ClearError", ex.Message));
        }
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> WriteAsync(IEnumerable<CustomerDisplayLine> lines, CancellationToken cancellationToken = default)
    {
        try
        {
            EnsureConnected();
            // Clearing first stops earlier text from staying on rows the caller does not send; for
            // example, a one-line welcome leaves row 2 blank.
            SendBytes(CmdClearDisplay);

            foreach(var line in lines)
            {
                // Lines are written in the order given, and the line number only picks which row
                // receives the text.
                SelectLine(line.LineNumber);
                var text=FormatText(line.Text, line.Alignment);
                SendBytes(Encoding.ASCII.GetBytes(text));
            }

            return ValueTask.FromResult(CustomerDisplayOperationResult.Success());
        }
        catch(Exception ex)
        {
            return ValueTask.FromResult(CustomerDisplayOperationResult.Failure("WriteError", ex.Message));
        }
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> ShowBasketItemAsync(CustomerDisplayBasketItem item, CancellationToken cancellationToken = default)
    {
        var line1=Truncate(item.Name, LineWidth);
        // Example: quantity 2, unit price 3.5, total 7 and currency EUR give "2x3.50 EUR" and
        // "=7.00", which are joined with five spaces at width 20.
        var line2=$"{item.Quantity}x{item.UnitPrice:F2} {item.Currency}";
        var right=$"={item.LineTotal:F2}";
        var formatted=FormatTwoColumns(line2, right);

        return WriteAsync(
        [
            new CustomerDisplayLine(1, line1),
            new CustomerDisplayLine(2, formatted)
        ], cancellationToken);
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> ShowPaymentSummaryAsync(CustomerDisplayPaymentSummary summary, CancellationToken cancellationToken = default)
    {
        var line1=FormatTwoColumns("TOPLAM", $"{summary.TotalAmount:F2} {summary.Currency}");
        var line2=summary.ChangeAmount.HasValue
            ?FormatTwoColumns("PARA USTU", $"{summary.ChangeAmount.Value:F2} {summary.Currency}")
            :FormatTwoColumns("ODEME", $"{summary.TenderAmount:F2} {summary.Currency}");

        return WriteAsync(
        [
            new CustomerDisplayLine(1, line1),
            new CustomerDisplayLine(2, line2)
        ], cancellationToken);
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayOperationResult> ShowWelcomeAsync(CancellationToken cancellationToken = default)
    {
        var lines=new List<CustomerDisplayLine>
        {
            new(1, _settings.WelcomeLine1, CustomerDisplayAlignment.Center)
        };

        // An empty second welcome line is not sent, and the clear in WriteAsync leaves row 2
        // blank.
        if(!string.IsNullOrEmpty(_settings.WelcomeLine2))
            lines.Add(new CustomerDisplayLine(2, _settings.WelcomeLine2, CustomerDisplayAlignment.Center));

        return WriteAsync(lines, cancellationToken);
    }

    /// <inheritdoc />
    public ValueTask<CustomerDisplayDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default)
    {
        // Diagnostics do not talk to the device: they report only whether the port object is open,
        // along with the configured values.
        var isOpen=_port?.IsOpen==true;
        var status=isOpen?CustomerDisplayStatus.Online:CustomerDisplayStatus.Offline;

        return ValueTask.FromResult(new CustomerDisplayDiagnosticsResult(
            IsSuccess: isOpen,
            Message: isOpen?"Device is connected.":"Device is not connected.",
            Status: status,
            Values: new Dictionary<string, string>
            {
                ["Port"]=_settings.PortName,
                ["BaudRate"]=_settings.BaudRate.ToString(),
                ["LineCount"]=LineCount.ToString(),
                ["LineWidth"]=LineWidth.ToString()
            }));
    }

    #region Private Methods

    /// <summary>
    /// Belirtilen satıra cursor taşır.
    /// </summary>
    private void SelectLine(int lineNumber)
    {
        // Any number other than 1, such as 2 or 3, selects the second line.
        var cmd=lineNumber==1?CmdSetLine1:CmdSetLine2;
        SendBytes(cmd);
    }

    /// <summary>
    /// Metni display genişliğine göre hizalar ve biçimlendirir.
    /// </summary>
    private string FormatText(string text, CustomerDisplayAlignment alignment)
    {
        var content=Truncate(text, LineWidth);

        // Text is cut to LineWidth first, so each branch returns exactly LineWidth characters; for
        // example, centering "ABC" at width 20 pads left to (20+3)/2 = 11 (8 spaces) and then adds
        // 9 spaces on the right.
        return alignment switch
        {
            CustomerDisplayAlignment.Center=>content.PadLeft((LineWidth+content.Length)/2).PadRight(LineWidth),
            CustomerDisplayAlignment.Right=>content.PadLeft(LineWidth),
            _=>content.PadRight(LineWidth)
        };
    }

    /// <summary>
    /// Sol ve sağ taraflı iki sütunlu metin biçimlendirir.
    /// </summary>
    private string FormatTwoColumns(string left, string right)
    {
        // Example: width 20 with a 12-character left and a 10-character right gives gap -2, so
        // left is cut to 10 characters and the right column stays whole.
        var gap=LineWidth-left.Length-right.Length;
        return gap>0
            ?left+new string(' ', gap)+right
            :Truncate(left, LineWidth-right.Length)+right;
    }

    private static string Truncate(string text, int maxLength) =>
        text.Length<=maxLength?text:text[..maxLength];

    private void EnsureConnected()
    {
        if(_port?.IsOpen!=true)
            throw new InvalidOperationException("Device is not connected.");
    }

    private void SendBytes(byte[] data)
    {
        // Writing to BaseStream sends the bytes unchanged and bypasses the port's Encoding; the
        // null-forgiving operator relies on callers having checked or just opened the port.
        _port!.BaseStream.Write(data, 0, data.Length);
        _port.BaseStream.Flush();
    }

    #endregion

    /// <inheritdoc />
    public void Dispose()
    {
        _port?.Dispose();
        // Clearing the field makes later calls see no port, so writes fail with "Device is not
        // connected."
        _port=null;
    }
}
