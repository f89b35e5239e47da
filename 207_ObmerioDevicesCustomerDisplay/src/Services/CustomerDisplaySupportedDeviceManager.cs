/*
 * Keeps an in-memory list of display devices, skips a device already in the list as judged by its
 * equality check, and exposes the list as a read-only view.
 */
namespace Obmerio.Devices.CustomerDisplay.Services;

using Abstractions;

internal sealed class CustomerDisplaySupportedDeviceManager : ICustomerDisplaySupportedDeviceManager
{
    #region Public Methods

    public IReadOnlyCollection<ICustomerDisplayDevice> GetAll()
        => _devices.AsReadOnly();

    public void Register(ICustomerDisplayDevice device)
    {
        ArgumentNullException.ThrowIfNull(device);

        if (!_devices.Contains(device))
            _devices.Add(device);
    }

    public bool Unregister(ICustomerDisplayDevice device)
    {
        ArgumentNullException.ThrowIfNull(device);

        // Returns false when the device was not in the list.
        return _devices.Remove(device);
    }

    #endregion

    #region Privates

    private readonly List<ICustomerDisplayDevice> _devices = [];

    #endregion
}
