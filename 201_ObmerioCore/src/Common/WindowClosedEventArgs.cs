namespace Obmerio.Core.Common;

/// <summary>
/// Outcome of a closed dialog: DialogResult is true for a positive answer, PromptResult names the
/// button that closed it.
/// </summary>
public class WindowClosedEventArgs : EventArgs
{
    public bool? DialogResult { get; set; }
    public string? PromptResult { get; set; }
}
