namespace Obmerio.Devices.CashDrawer.Models
{
    /// <summary>
    /// Represents the hardware status of the cash drawer.
    /// </summary>
    public enum CashDrawerStatus
    {
        /// <summary>
        /// Used when the device did not report whether the drawer is open or closed.
        /// </summary>
        Unknown = 0,
        Open = 1,
        Closed = 2
    }
}
