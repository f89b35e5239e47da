namespace Obmerio.Devices.CustomerDisplay.Models;

/// <summary>
/// Status of a customer display device.
/// </summary>
public enum CustomerDisplayStatus
{
    /// <summary>
    /// Unknown is the first member and so the default value, used before any status has been read.
    /// </summary>
    Unknown,
    Ready,
    Busy,
    Error,
    Online,
    Offline,
}

/// <summary>
/// Horizontal text alignment for a customer display line.
/// </summary>
public enum CustomerDisplayAlignment
{
    Left,
    Center,
    Right,
}
