namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler signature for help requests raised by views.
/// </summary>
public delegate void HelpRequestEventHandler(object sender, HelpRequestEventArgs e);

/// <summary>
/// Which help file to open, for which view and keyword, and how to show it; a null display type
/// leaves the choice to the help service.
/// </summary>
public class HelpRequestEventArgs : EventArgs
{
    public string FileName { get; }
    public string? ViewName { get; }
    public string? Keyword { get; }
    public HelpDisplayTypes? DisplayType { get; }

    public HelpRequestEventArgs(string fileName, string? viewName, string? keyword, HelpDisplayTypes? displayType)
    {
        FileName = fileName;
        ViewName = viewName;
        Keyword = keyword;
        DisplayType = displayType;
    }
}
