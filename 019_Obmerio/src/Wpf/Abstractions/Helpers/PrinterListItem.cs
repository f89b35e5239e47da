namespace Obmerio.Wpf.Abstractions.Helpers;

/// <summary>
/// One printer in the list: its queue name and the status text read from the spooler (null when unknown).
/// </summary>
public sealed record PrinterListItem(string Name, string? StatusText);
