/*
 * Keeps an append-only list of brand items in memory. Duplicates are accepted, and the list is
 * exposed through an IReadOnlyList view.
 */
using Obmerio.Devices.CashDrawer.Abstractions;

namespace Obmerio.Devices.CashDrawer.Services;

public sealed class CashDrawerSupportedDeviceManager : ICashDrawerSupportedDeviceManager
{
    private readonly List<CashDrawerBrandItem> _devices = [];

    public IReadOnlyList<CashDrawerBrandItem> SupportedDevices => _devices;

    public void Register(CashDrawerBrandItem item)
    {
        ArgumentNullException.ThrowIfNull(item);
        _devices.Add(item);
    }
}
