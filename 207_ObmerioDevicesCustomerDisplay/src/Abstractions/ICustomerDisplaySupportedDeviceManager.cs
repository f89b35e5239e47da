namespace Obmerio.Devices.CustomerDisplay.Abstractions;

/// <summary>
/// Registry of customer-display device instances.
/// </summary>
public interface ICustomerDisplaySupportedDeviceManager
{
    IReadOnlyCollection<ICustomerDisplayDevice> GetAll();

    void Register(ICustomerDisplayDevice device);

    /// <summary>
    /// Returns a bool, so removing a device that was never registered is reported rather than
    /// thrown.
    /// </summary>
    bool Unregister(ICustomerDisplayDevice device);
}
