using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Common;

/// <summary>
/// Shipment states of a stock transaction, by the codes the invoice screens and the legacy import
/// store ("Waiting", "Partial", "Shipped"), with localized names rebuilt after a culture change.
/// </summary>
public static class ShipmentStatusManager
{
    private static List<CodeDisplayName<string>>? shipmentStatus;

    private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    static ShipmentStatusManager()
    {
        HostManager.GetRequiredService<ICultureManager>().Changed += (_, _) => shipmentStatus = null;
    }

    public static List<CodeDisplayName<string>> ShipmentStatus => shipmentStatus ??=
    [
        new("Waiting", L["ShipmentStatus_Waiting"]),
        new("Partial", L["ShipmentStatus_Partial"]),
        new("Shipped", L["ShipmentStatus_Shipped"])
    ];
}
