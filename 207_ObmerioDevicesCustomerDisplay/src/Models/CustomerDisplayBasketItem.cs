namespace Obmerio.Devices.CustomerDisplay.Models;

/// <summary>
/// Immutable snapshot of a single basket line to be rendered on the customer display.
/// </summary>
public sealed record CustomerDisplayBasketItem(
    string Name,
    int Quantity,
    decimal UnitPrice,
    decimal LineTotal,
    string Currency = "TL");
