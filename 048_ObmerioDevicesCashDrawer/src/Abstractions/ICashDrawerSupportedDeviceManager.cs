/*
 * Exposes supported cash drawer brand entries as a read-only list and accepts new ones through
 * Register.
 */
using System.Collections.Generic;
using Obmerio.Devices.CashDrawer.Models;

namespace Obmerio.Devices.CashDrawer.Abstractions;

public interface ICashDrawerSupportedDeviceManager
{
    IReadOnlyList<CashDrawerBrandItem> SupportedDevices { get; }

    void Register(CashDrawerBrandItem item);
}
