/*
 * Serial scale options the host may register; without them the module uses a new instance with no
 * port and 9600 baud.
 */
namespace Obmerio.Devices.Scale.Settings
{
    public sealed class ScaleSettings
    {
        public bool ScaleConnection { get; set; }
        public string? ScaleBrand { get; set; }
        public string? ScalePortName { get; set; }
        public int ScaleBaudRate { get; set; } = 9600;
    }
}
