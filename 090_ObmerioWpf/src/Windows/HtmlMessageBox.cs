using System.Windows;
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// Displays a WPF dialog that renders HTML content in an embedded CefSharp browser.
/// All overloads create a new <see cref="HtmlMessageBoxWindow" /> instance and reuse the same rendering path.
/// </summary>
public static partial class HtmlMessageBox
{
    private static readonly ITranslationSource L                    = TranslationSource.Instance;
    /// <summary>
    /// Skips a null owner and never lets the window own itself, since WPF throws when a window is
    /// set as its own owner.
    /// </summary>
    private static void TrySetOwner(Window            wnd, Window? owner) { if ( owner == null ) return; if ( ReferenceEquals(owner, wnd) ) return; wnd.Owner = owner; }

    /// <summary>
    /// Maps a preset to button specs. The negative or cancel choice comes first and the affirmative
    /// one last, so the affirmative button sits rightmost in the right-aligned footer. Every preset
    /// makes the affirmative button the default (Enter) and marks one button as cancel.
    /// </summary>
    private static HtmlMessageBoxWindow.ButtonSpec[] GetButtonSpecs(MessageBoxButton buttons)
    {
        // For YesNoCancel, Cancel yields null so callers can tell it apart from No, which yields
        // false. Any value outside the four presets falls back to a single OK button.
        return buttons switch {
            MessageBoxButton.OK =>
            [
                new(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false)
            ],
            MessageBoxButton.OKCancel =>
            [
                new(L["Common_Button_Cancel"], DialogResult: false, IsDefault: false, IsCancel: true),
                new(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false)
            ],
            MessageBoxButton.YesNo =>
            [
                new(L["Common_Button_No"], DialogResult: false, IsDefault: false, IsCancel: true),
                new(L["Common_Button_Yes"], DialogResult: true, IsDefault: true, IsCancel: false)
            ],
            MessageBoxButton.YesNoCancel =>
            [
                new(L["Common_Button_Cancel"], DialogResult: null, IsDefault: false, IsCancel: true),
                new(L["Common_Button_No"], DialogResult: false, IsDefault: false, IsCancel: false),
                new(L["Common_Button_Yes"], DialogResult: true, IsDefault: true, IsCancel: false)
            ],
            _ =>
            [
                new(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false)
            ]
        };
    }

    /// <summary>
    /// Optional window appearance and layout settings for <see cref="HtmlMessageBox" /> creation.
    /// </summary>
    /// <param name="Width">Initial window width in device-independent pixels.</param>
    /// <param name="Height">Initial window height in device-independent pixels.</param>
    /// <param name="MinWidth">Minimum allowed window width.</param>
    /// <param name="MinHeight">Minimum allowed window height.</param>
    /// <param name="MaxWidth">Maximum allowed window width.</param>
    /// <param name="MaxHeight">Maximum allowed window height.</param>
    /// <param name="ResizeMode">Resize behavior for the window.</param>
    /// <param name="SizeToContent">Auto-sizing mode of content.</param>
    /// <param name="StartupLocation">Initial position mode of the window.</param>
    /// <param name="Location">Explicit initial window position.</param>
    public readonly record struct Options(double?                  Width = null,
                                          double?                  Height = null,
                                          double?                  MinWidth = null,
                                          double?                  MinHeight = null,
                                          double?                  MaxWidth = null,
                                          double?                  MaxHeight = null,
                                          ResizeMode?              ResizeMode = null,
                                          SizeToContent?           SizeToContent = null,
                                          WindowStartupLocation?   StartupLocation = null,
                                          Point?                   Location = null);
    /// <summary>
    /// Shows an HTML message box with custom buttons and icon.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="icon">System icon shown above the HTML content.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <param name="buttons">Button descriptors to render in the bottom action area.</param>
    /// <returns>Dialog result value from the clicked button, or <see langword="null" /> when closed without explicit result.</returns>
    public static bool? Show(string title, string html, MessageBoxImage icon, Window? owner, params HtmlMessageBoxWindow.ButtonSpec[] buttons)
    {
        // The title falls back to an empty string so a null title never reaches the window.
        var wnd = new HtmlMessageBoxWindow {
            Title = title ?? string.Empty
        };

        // An explicit owner wins over the application's main window. When there is no WPF
        // application, Application.Current is null and the dialog is shown without an owner. The
        // owner has to be set before ShowDialog for the dialog to centre on it and stay above it.
        TrySetOwner(wnd, owner ?? Application.Current?.MainWindow);
        // Replaces the default OK button that the window constructor adds. An empty or null array
        // leaves a single OK button.
        wnd.SetButtons(buttons);
        wnd.SetIcon(icon);
        // This only stores the HTML. The browser is created once the window has loaded, so a
        // failing browser falls back to plain text instead of aborting the call.
        wnd.SetHtml(html);

        // Blocks until the dialog closes. The result is the clicked button's value, false for
        // Escape, and null when the dialog is closed some other way.
        return wnd.ShowDialog();
    }

    /// <summary>
    /// Shows an HTML message box with custom options, buttons, and icon.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="icon">System icon shown above the HTML content.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <param name="options">Optional window settings such as size, resize mode, and startup location.</param>
    /// <param name="buttons">Button descriptors to render in the bottom action area.</param>
    /// <returns>Dialog result value from the clicked button, or <see langword="null" /> when closed without explicit result.</returns>
    public static bool? Show(string                     title,
                             string                     html,
                             MessageBoxImage            icon,
                             Window?                    owner,
                             Options?                   options,
                             params HtmlMessageBoxWindow.ButtonSpec[] buttons)
    {
        // Same steps as the overload without options. The options are applied after the owner is
        // set and before the window is shown.
        var wnd = new HtmlMessageBoxWindow {
            Title = title ?? string.Empty
        };

        TrySetOwner(wnd, owner ?? Application.Current?.MainWindow);
        // Window size and position must be applied before ShowDialog to affect the initial layout.
        ApplyOptions(wnd, options);
        wnd.SetButtons(buttons);
        wnd.SetIcon(icon);
        wnd.SetHtml(html);

        return wnd.ShowDialog();
    }

    /// <summary>
    /// Shows an HTML message box with <see cref="MessageBoxButton" /> semantics.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="buttons">Button layout preset (<see cref="MessageBoxButton.YesNo" />, OK/Cancel, etc.).</param>
    /// <param name="icon">System icon shown above the HTML content (default: Information).</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <returns>Dialog result value from the clicked button, or <see langword="null" /> when closed without explicit result.</returns>
    public static bool? Show(string          title,
                             string          html,
                             MessageBoxButton buttons,
                             MessageBoxImage  icon  = MessageBoxImage.Information,
                             Window?          owner = null) =>
        Show(title, html, icon, owner, GetButtonSpecs(buttons));

    /// <summary>
    /// Shows an HTML message box with <see cref="MessageBoxButton" /> semantics and custom options.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="buttons">Button layout preset (<see cref="MessageBoxButton.YesNo" />, OK/Cancel, etc.).</param>
    /// <param name="options">Optional window settings such as size, resize mode, and startup location.</param>
    /// <param name="icon">System icon shown above the HTML content (default: Information).</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <returns>Dialog result value from the clicked button, or <see langword="null" /> when closed without explicit result.</returns>
    public static bool? Show(string          title,
                             string          html,
                             MessageBoxButton buttons,
                             Options?         options,
                             MessageBoxImage  icon  = MessageBoxImage.Information,
                             Window?          owner = null) =>
        Show(title, html, icon, owner, options, GetButtonSpecs(buttons));

    /// <summary>
    /// Shows an informational HTML message box with a single OK button.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="icon">System icon shown above the HTML content (default: Information).</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    public static void Show(string          title,
                            string          html,
                            MessageBoxImage icon  = MessageBoxImage.Information,
                            Window?         owner = null)
    {
        // Supplies one OK button explicitly. The bool? result is discarded because OK is the only
        // choice.
        Show(title,
             html,
             icon,
             owner,
             new HtmlMessageBoxWindow.ButtonSpec(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false));
    }

    /// <summary>
    /// Shows an informational HTML message box with custom options and a single OK button.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="options">Optional window settings such as size, resize mode, and startup location.</param>
    /// <param name="icon">System icon shown above the HTML content (default: Information).</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    public static void Show(string          title,
                            string          html,
                            Options?        options,
                            MessageBoxImage icon  = MessageBoxImage.Information,
                            Window?         owner = null)
    {
        // Same single-OK behaviour as the overload without options. Only the window settings
        // differ.
        Show(title,
             html,
             icon,
             owner,
             options,
             new HtmlMessageBoxWindow.ButtonSpec(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false));
    }

    /// <summary>
    /// Shows a Yes/No confirmation HTML message box and returns whether the user selected Yes.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <returns><see langword="true" /> only when Yes is selected; otherwise <see langword="false" />.</returns>
    public static bool Confirm(string title, string html, Window? owner = null) =>
        Confirm(title, html, owner, []) == true;

    /// <summary>
    /// Shows a confirmation HTML message box with custom options and returns whether the user selected Yes.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="options">Optional window settings such as size, resize mode, and startup location.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <returns><see langword="true" /> only when Yes is selected; otherwise <see langword="false" />.</returns>
    public static bool Confirm(string title, string html, Options? options, Window? owner = null) =>
        Confirm(title, html, owner, options) == true;

    /// <summary>
    /// Shows a confirmation HTML message box with optional custom buttons.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <param name="buttons">Optional custom button set. When omitted, defaults to Yes/No buttons.</param>
    /// <returns>Dialog result value from the clicked button, or <see langword="null" /> when closed without explicit result.</returns>
    public static bool? Confirm(string                     title,
                                string                     html,
                                Window?                    owner,
                                params HtmlMessageBoxWindow.ButtonSpec[] buttons)
    {
        // A null title falls back to the localized "Confirm" text, unlike Show, which uses an
        // empty string.
        var wnd = new HtmlMessageBoxWindow {
            Title = title ?? L["Confirm"]
        };

        // The owner falls back to the main window, as in Show.
        TrySetOwner(wnd, owner ?? Application.Current?.MainWindow);
        // A null or empty array gets the standard No/Yes pair, which is what the bool-returning
        // Confirm overloads rely on: they pass [].
        if ( buttons == null || buttons.Length == 0 ) wnd.SetConfirmButtonsYesNo();
        else wnd.SetButtons(buttons);

        // The icon is always Question, whatever buttons the caller supplies.
        wnd.SetIcon(MessageBoxImage.Question);
        wnd.SetHtml(html);

        // The bool overloads compare this with true, so No, Escape and closing the window all
        // count as "not confirmed".
        return wnd.ShowDialog();
    }

    /// <summary>
    /// Shows a custom Yes/No confirmation prompt with user-defined title, message, and buttons.
    /// </summary>
    /// <param name="title">The title of the dialog window.</param>
    /// <param name="html">The HTML content to display as the prompt message.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    /// <param name="options">Optional settings to configure the dialog's appearance and behavior.</param>
    /// <param name="buttons">Optional variable-length array of button specifications. If empty, defaults to Yes/No buttons.</param>
    public static bool? Confirm(string                     title,
                                string                     html,
                                Window?                    owner,
                                Options?                   options,
                                params HtmlMessageBoxWindow.ButtonSpec[] buttons)
    {
        // Same flow as the Confirm overload without options, plus window settings.
        var wnd = new HtmlMessageBoxWindow {
            Title = title ?? L["Confirm"]
        };
        // The owner is set before the options are applied, so an owner-based startup location has
        // an owner to refer to.
        TrySetOwner(wnd, owner ?? Application.Current?.MainWindow);
        // The options are applied before the buttons and HTML. Neither of those touches window
        // size or position.
        ApplyOptions(wnd, options);
        // Empty or null buttons again fall back to No/Yes.
        if ( buttons == null || buttons.Length == 0 ) wnd.SetConfirmButtonsYesNo();
        else wnd.SetButtons(buttons);

        // The icon stays fixed to Question in this overload too.
        wnd.SetIcon(MessageBoxImage.Question);
        wnd.SetHtml(html);

        // Returns bool? so that custom button sets can report null as a third answer.
        return wnd.ShowDialog();
    }

    /// <summary>
    /// Shows an error HTML message box.
    /// </summary>
    /// <param name="title">Dialog title text (defaults to localized "Error").</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    public static void ShowError(string title, string html, Window? owner = null) =>
        Show(title ?? L["Error"],
             html,
             MessageBoxImage.Error,
             owner);

    /// <summary>
    /// Shows an informational HTML message box.
    /// </summary>
    /// <param name="title">Dialog title text.</param>
    /// <param name="html">Raw HTML document content to display.</param>
    /// <param name="owner">Optional owner window. When <see langword="null" />, uses the application's main window.</param>
    public static void ShowInformation(string title, string html, Window? owner = null) =>
        Show(title,
             html,
             MessageBoxImage.Information,
             owner);
}
