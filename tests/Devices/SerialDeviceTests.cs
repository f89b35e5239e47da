/*
 * Runs the barcode reader, cash drawer, customer display and scale drivers end to end. Build makes
 * a container from each driver's Autofac modules. The device is then created through its factory,
 * or resolved, with its port set to a PseudoTerminal slave. The test plays the device on the
 * master side, writing frames in or reading back the bytes the driver sent. The drawer check for
 * single delivery writes to a temporary file instead of a terminal.
 */
using System.Globalization;
using System.Text;
using Autofac;
using Autofac.Core;
using Microsoft.Extensions.Options;
using Obmerio.Devices.BarcodeReader.Models;
using Obmerio.Devices.CashDrawer;
using Obmerio.Devices.CashDrawer.Models;
using Obmerio.Devices.CashDrawer.Services;
using Obmerio.Devices.CustomerDisplay;
using Obmerio.Devices.CustomerDisplay.Abstractions;
using Obmerio.Devices.CustomerDisplay.Models;
using Obmerio.Devices.CustomerDisplay.Services;
using Obmerio.Devices.Generic.BarcodeReader;
using Obmerio.Devices.Generic.BarcodeReader.Services;
using Obmerio.Devices.Generic.CashDrawer;
using Obmerio.Devices.Generic.CashDrawer.Services;
using Obmerio.Devices.Generic.CustomerDisplay;
using Obmerio.Devices.Generic.CustomerDisplay.Settings;
using Obmerio.Devices.Scale;
using Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Services;
using Obmerio.Devices.Scale.Settings;
using Xunit;

namespace ZalnoRen.Tests.Devices;

/// <summary>
/// The serial drivers, resolved from their parts' modules, talking to a pseudo-terminal.
/// </summary>
public class SerialDeviceTests
{
    /// <summary>
    /// Modules are registered first and the callback last. Autofac resolves the last registration
    /// of a service, so an instance added by register wins over one a module registers for the same
    /// type.
    /// </summary>
    private static IContainer Build(Action<ContainerBuilder> register, params IModule[] modules)
    {
        var builder = new ContainerBuilder();
        foreach (var module in modules)
            builder.RegisterModule(module);
        register(builder);
        return builder.Build();
    }

    [Fact]
    public async Task BarcodeFrameFromTheSerialStreamGivesTheCode()
    {
        using var pty = new PseudoTerminal();
        using var container = Build(_ => { }, new ObmerioDevicesGenericBarcodeReaderModule());
        var reader = container.Resolve<GenericBarcodeReaderDeviceFactory>()
            .Create(new Dictionary<string, string> { ["PortName"] = pty.SlavePath, ["BaudRate"] = "9600" });

        Assert.True((await reader.ConnectAsync()).IsSuccess);
        // The carriage return ends the frame. The 13 digits before it are expected back as the
        // barcode, reported with symbology EAN13.
        pty.Write("8690504012345\r");
        var scan = await reader.ReadAsync();
        await reader.DisconnectAsync();

        Assert.True(scan.IsSuccess);
        Assert.Equal("8690504012345", scan.Barcode);
        Assert.Equal(BarcodeSymbology.EAN13, scan.Symbology);
    }

    [Fact]
    public async Task CashDrawerOpenSendsTheKickCommandOfItsPin()
    {
        using var pty = new PseudoTerminal();
        using var container = Build(_ => { }, new ObmerioDevicesCashDrawerModule(), new ObmerioDevicesGenericCashDrawerModule());
        var drawer = container.Resolve<GenericCashDrawerDeviceFactory>()
            .Create(new Dictionary<string, string> { ["PortName"] = pty.SlavePath, ["KickPin"] = "5", ["KickPulseMs"] = "0" });

        Assert.True((await drawer.OpenAsync()).IsSuccess);

        // Reads exactly five bytes. PseudoTerminal.ReadAsync gives up after five seconds, so a
        // missing command fails the test with a timeout instead of hanging.
        Assert.Equal(new byte[] { 0x1B, 0x70, 0x01, 0x19, 0x19 }, await pty.ReadAsync(5));
    }

    [Fact]
    public async Task CashDrawerOperationIsSentOnlyOnce()
    {
        // The port name is a temporary file path with ConnectionType UsbPrinterShare, so the
        // command bytes land in that file, which is read back at the end.
        var share = Path.GetTempFileName();
        using var container = Build(_ => { }, new ObmerioDevicesCashDrawerModule(), new ObmerioDevicesGenericCashDrawerModule());
        var drawer = container.Resolve<GenericCashDrawerDeviceFactory>()
            .Create(new Dictionary<string, string> { ["PortName"] = share, ["ConnectionType"] = "UsbPrinterShare" });
        var integration = container.Resolve<CashDrawerIntegrationService>();
        // Both OpenAsync calls pass this same context, and with it the same Guid, so the second is
        // answered AlreadyProcessed.
        var context = new CashDrawerOperationContext(Guid.NewGuid(), DateTimeOffset.Now, "T1", "U1");

        Assert.Equal("Success", (await integration.OpenAsync(drawer, context)).Code);
        Assert.Equal("AlreadyProcessed", (await integration.OpenAsync(drawer, context)).Code);

        // The file holds a single five-byte command, so the second call sent nothing. With no
        // KickPin setting the third byte is 0x00, against 0x01 for KickPin 5 in the previous test.
        Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0x19 }, File.ReadAllBytes(share));
        File.Delete(share);
    }

    [Fact]
    public async Task CustomerDisplayWritesThePaymentSummaryOnTwoLines()
    {
        // Amounts formatted with the current culture then use a dot, as in "12.50", whatever
        // culture the test machine runs under.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        using var pty = new PseudoTerminal();
        using var container = Build(
            b => b.RegisterInstance(Options.Create(new GenericCustomerDisplaySettings { PortName = pty.SlavePath })),
            new ObmerioDevicesCustomerDisplayModule(), new ObmerioDevicesGenericCustomerDisplayModule());

        var result = await container.Resolve<CustomerDisplayIntegrationService>()
            .ShowPaymentSummaryAsync(container.Resolve<ICustomerDisplayDevice>(), new CustomerDisplayPaymentSummary(12.5m, 20m, 7.5m));

        Assert.True(result.IsSuccess);
        // Each text line is 20 characters with the amount pushed right. "TOPLAM" is followed by
        // six spaces and "12.50 TL", and "PARA USTU" by four spaces and "7.50 TL". The middle
        // summary value, 20, appears on neither line.
        byte[] expected =
        [
            0x1B, 0x40, 0x1B, 0x40, 0x0B,
            0x1B, 0x51, 0x41, .. Encoding.ASCII.GetBytes("TOPLAM      12.50 TL"),
            0x1B, 0x51, 0x42, .. Encoding.ASCII.GetBytes("PARA USTU    7.50 TL")
        ];
        Assert.Equal(expected, await pty.ReadAsync(expected.Length));
    }

    /// <summary>
    /// InlineData cannot hold decimal literals, so the weights arrive as double and are cast at the
    /// assert. 1.250 becomes 1.25m, which equals a 1.250m reading because decimal equality ignores
    /// trailing zeros.
    /// </summary>
    [Theory]
    [InlineData("ST,GS,+  1.250kg", 1.250, true)]
    [InlineData("US,GS,-  0.020kg", -0.020, false)]
    public async Task ScaleFrameGivesTheWeightAndItsStability(string frame, double weight, bool isStable)
    {
        using var pty = new PseudoTerminal();
        // Created the way ModuleLoader creates modules.
        var module = (IModule)Activator.CreateInstance(typeof(ObmerioDevicesScaleModule))!;
        using var container = Build(b => b.RegisterInstance(new ScaleSettings { ScalePortName = pty.SlavePath }), module);
        var scale = container.Resolve<IScaleDevice>();

        // The scale sends frames continuously once its port is open.
        using var stop = new CancellationTokenSource();
        // A frame is written only in rounds where PullDiagnosticsAsync reports success. In every
        // round the loop then waits 20 ms, until stop is cancelled.
        var feed = Task.Run(async () =>
        {
            while (!stop.IsCancellationRequested)
            {
                if ((await scale.PullDiagnosticsAsync()).IsSuccess)
                    pty.Write(frame + "\r\n");
                await Task.Delay(20);
            }
        });
        var reading = await container.Resolve<ScaleIntegrationService>().ReadWeightAsync(scale);
        // Cancelling and then awaiting the feed stops the writes before the using declarations
        // dispose the container and the terminal. It also surfaces any exception the loop threw.
        stop.Cancel();
        await feed;

        Assert.True(reading.IsSuccess, reading.Message);
        Assert.Equal((decimal)weight, reading.Weight);
        Assert.Equal("kg", reading.Unit);
        // The "ST" frame is expected stable and the "US" frame not. The sign carries into the
        // weight, so "-  0.020kg" gives -0.020.
        Assert.Equal(isStable, reading.IsStable);
    }
}
