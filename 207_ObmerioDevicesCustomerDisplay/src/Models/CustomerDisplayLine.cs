/*
 * Describes one numbered text line for the display, left-aligned unless another alignment is
 * given.
 */
namespace Obmerio.Devices.CustomerDisplay.Models;

public sealed record CustomerDisplayLine(
    int LineNumber,
    string Text,
    CustomerDisplayAlignment Alignment = CustomerDisplayAlignment.Left);
