/*
 * Holds port, speed, display size, welcome text and identity values for the display device; the
 * defaults describe a 9600-baud display of two lines of twenty characters.
 */
namespace Obmerio.Devices.Generic.CustomerDisplay.Settings;

/// <summary>
/// Generic Customer Display ayarları.
/// </summary>
public sealed class GenericCustomerDisplaySettings
{
    public const string SectionName="GenericCustomerDisplay";

    /// <summary>
    /// If PortName is left empty, ConnectAsync fails with NoPortName.
    /// </summary>
    public string PortName { get; set; }=string.Empty;
    public int BaudRate { get; set; }=9600;
    public int LineCount { get; set; }=2;
    public int LineWidth { get; set; }=20;
    public string WelcomeLine1 { get; set; }="Hoş Geldiniz";
    public string WelcomeLine2 { get; set; }=string.Empty;
    public string Brand { get; set; }="Generic";
    public string Model { get; set; }="VFD-2x20";
}
