/*
 * Tracks operation ids so a caller can tell which were already handled.
 */
using System;

namespace Obmerio.Devices.CashDrawer.Abstractions;

public interface ICashDrawerOperationStore
{
    bool HasProcessed(Guid operationId);

    void MarkAsProcessed(Guid operationId);
}
