/*
 * Holds bindable state for a help viewer: current address, busy flag, toolbar and status bar
 * visibility, back and forward availability, status text, CHM file path and an optional document
 * id. Every setter stores its value through BindableBase.SetProperty, so bound views are notified
 * of changes without extra code here.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.HtmlHelp.Wpf.ViewModels;

/// <summary>
/// Holds UI-related settings for the viewer.
/// </summary>
public class HtmlHelpOfficeModel : BindableBase
{
    /// <summary>
    /// Starts at "about:blank", so the address is never null before the first navigation.
    /// </summary>
    private string address = "about:blank";
    private bool isBusy;
    private bool showToolbar = true;
    private bool showStatusBar = true;
    private bool canGoBack;
    private bool canGoForward;
    private string statusText = string.Empty;
    private string chmFilePath = string.Empty;
    /// <summary>
    /// DocumentId is the only nullable value here; null means no document id has been set.
    /// </summary>
    private string? documentId;

    public string Address
    {
        get => address;
        set => SetProperty(ref address, value);
    }

    public bool IsBusy
    {
        get => isBusy;
        set => SetProperty(ref isBusy, value);
    }

    public bool ShowToolbar
    {
        get => showToolbar;
        set => SetProperty(ref showToolbar, value);
    }

    public bool ShowStatusBar
    {
        get => showStatusBar;
        set => SetProperty(ref showStatusBar, value);
    }

    public bool CanGoBack
    {
        get => canGoBack;
        set => SetProperty(ref canGoBack, value);
    }

    public bool CanGoForward
    {
        get => canGoForward;
        set => SetProperty(ref canGoForward, value);
    }

    public string StatusText
    {
        get => statusText;
        set => SetProperty(ref statusText, value);
    }

    public string ChmFilePath
    {
        get => chmFilePath;
        set => SetProperty(ref chmFilePath, value);
    }

    public string? DocumentId
    {
        get => documentId;
        set => SetProperty(ref documentId, value);
    }
}
