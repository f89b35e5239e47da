using System.Windows;

using Obmerio.Primitives.Helpers;

using static Obmerio.Wpf.Windows.RtfMessageBoxWindow;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// A modern, RTF‑capable alternative to <see cref="MessageBox"/>,
/// for displaying a rich‑text block (e.g. AI responses, system messages, etc...).
/// </summary>
public static partial class RtfMessageBox
{
    /// <summary>
    /// Captions are looked up through this instance on every call, so each dialog shows the text
    /// for the language that is current when it opens.
    /// </summary>
    readonly static Core.Common.ITranslationSource L = TranslationSource.Instance;

    #region Options

    /// <summary>
    /// Represents a collection of options for a window.
    /// </summary>
    /// <remarks>
    /// The <see cref="Options"/> structure encapsulates various options for customizing the behavior and appearance of a window.
    /// </remarks>
    public readonly record struct Options(
        double? Width = null,
        double? Height = null,
        double? MinWidth = null,
        double? MinHeight = null,
        double? MaxWidth = null,
        double? MaxHeight = null,
        ResizeMode? ResizeMode = null,
        SizeToContent? SizeToContent = null,
        WindowStartupLocation? StartupLocation = null,
        Point? Location = null);

    #endregion

    #region Buttons

    /// <summary>
    /// Maps a standard button set to specs whose second argument is the value the dialog returns:
    /// true for OK/Yes, false for No or for Cancel when there is no third choice, and null for
    /// Cancel in YesNoCancel. The dismissing button comes first and the default one last in each
    /// array. Any value outside the four known members falls back to a single OK button instead of
    /// throwing.
    /// </summary>
    static ButtonSpec[] GetButtonSpecs(MessageBoxButton buttons) =>
        buttons switch {
            MessageBoxButton.OK => [
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ],
            MessageBoxButton.OKCancel => [
                new(L["Common_Button_Cancel"], false, IsCancel: true),
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ],
            MessageBoxButton.YesNo => [
                new(L["Common_Button_No"], false, IsCancel: true),
                new(L["Common_Button_Yes"], true, IsDefault: true)
            ],
            MessageBoxButton.YesNoCancel => [
                new(L["Common_Button_Cancel"], null, IsCancel: true),
                new(L["Common_Button_No"], false),
                new(L["Common_Button_Yes"], true, IsDefault: true)
            ],
            _ => [
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ],
        };

    #endregion

    #region Show

    /// <summary>
    /// Displays a modal RTF-aware dialog.
    /// </summary>
    /// <param name="title">Dialog title.</param>
    /// <param name="rtf">RTF string.</param>
    /// <param name="buttons">Specifications of the buttons to display.</param>
    /// <param name="icon">MessageBoxImage for Icon display.</param>
    /// <param name="owner">Parent window (optional).</param>
    /// <returns>
    /// The dialog result of the clicked button.
    /// That is, true for Yes/OK, false for No, and null for Cancel/Close.
    /// For other button types, check <see cref="RtfMessageBoxWindow.Result"/>.
    /// </returns> 
    public static bool? Show(
        string title,
        string rtf,
        MessageBoxImage icon,
        Window? owner,
        params ButtonSpec[] buttons)
    {
        // With no owner given, the application's main window becomes the owner so the dialog stays
        // above it. Outside a running WPF Application, Current is null and the dialog has no
        // owner.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };
        // Buttons, icon and content are set before ShowDialog because ShowDialog blocks until the
        // window closes, and nothing can be set on the window after that.
        dlg.SetButtons(buttons);
        dlg.SetIcon(icon);
        dlg.SetRtf(rtf);

        // Returns the window's dialog result: the value of the clicked button's spec, or null when
        // the window is closed without a button that sets one.
        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        string rtf,
        MessageBoxImage icon,
        Window? owner,
        Options? options,
        params ButtonSpec[] buttons)
    {
        // This matches the overload without options, except for the ApplyOptions call below.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };
        // Options are applied to the new window before buttons, icon and content are set, so those
        // later calls run against the sized and positioned window. A null options value is passed
        // on as it is.
        ApplyOptions(dlg, options);
        dlg.SetButtons(buttons);
        dlg.SetIcon(icon);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        string rtf,
        MessageBoxButton buttons,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, GetButtonSpecs(buttons));

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, Options?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        string rtf,
        MessageBoxButton buttons,
        Options? options,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, options, GetButtonSpecs(buttons));

    /// <summary>
    /// Displays a modal RTF-aware dialog (Buttons are "OK" only)
    /// </summary>
    /// <param name="title">Dialog title.</param>
    /// <param name="rtf">RTF string.</param>
    /// <param name="icon">MessageBoxImage for Icon display.</param>
    /// <param name="owner">Parent window (optional).</param>
    public static void Show(
        string title,
        string rtf,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true));

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?)"/>
    public static void Show(
        string title,
        string rtf,
        Options? options,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, options, new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true));

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static void Show(
        string title,
        byte[] rtf,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true));

    /// <inheritdoc cref="Show(string, string, Options?, MessageBoxImage, Window?)"/>
    public static void Show(
        string title,
        byte[] rtf,
        Options? options,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, options, new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true));

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        byte[] rtf,
        MessageBoxImage icon,
        Window? owner,
        params ButtonSpec[] buttons)
    {
        // This is the byte-array counterpart of the string overload. Only the SetRtf overload it
        // ends up calling differs.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };
        dlg.SetButtons(buttons);
        dlg.SetIcon(icon);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, Options?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        byte[] rtf,
        MessageBoxImage icon,
        Window? owner,
        Options? options,
        params ButtonSpec[] buttons)
    {
        // This is the byte-array counterpart of the string overload with options. It uses the same
        // order: options, buttons, icon, content.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };
        ApplyOptions(dlg, options);
        dlg.SetButtons(buttons);
        dlg.SetIcon(icon);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        byte[] rtf,
        MessageBoxButton buttons,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, GetButtonSpecs(buttons));

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, Options?, ButtonSpec[])"/>
    public static bool? Show(
        string title,
        byte[] rtf,
        MessageBoxButton buttons,
        Options? options,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null) =>
        Show(title, rtf, icon, owner, options, GetButtonSpecs(buttons));

    #endregion

    #region Confirm

    /// <summary>
    /// Displays a confirmation dialog (Buttons are hardcoded to Yes and No).
    /// </summary>
    /// <param name="title">Dialog title. Defaults to "Confirm" when <c>null</c>.</param>
    /// <param name="rtf">RTF string.</param>
    /// <param name="owner">Parent window (optional).</param>
    /// <returns>
    /// <c>true</c> if Yes was clicked; <c>false</c> if No was clicked.
    /// If the dialog was closed (Cancel) or an error occurred, returns <c>false</c>.
    /// </returns>
    public static bool Confirm(string title, string rtf, Window? owner = null) =>
        Confirm(title, rtf, owner, Array.Empty<ButtonSpec>())
        .GetValueOrDefault(false);

    /// <inheritdoc cref="Confirm(string, string, Window)"/>
    public static bool Confirm(string title, byte[] rtf, Window? owner = null) =>
        Confirm(title, rtf, owner, Array.Empty<ButtonSpec>())
        .GetValueOrDefault(false);

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Confirm(
        string title,
        string rtf,
        Window? owner,
        params ButtonSpec[] buttons)
    {
        // A null title becomes the localized "Confirm" text, unlike Show, which turns a null title
        // into an empty string.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };
        // An empty or null button list gets the built-in Yes/No pair. A caller passing its own
        // specs gets exactly those, so the Yes/No pair is not added on top.
        if (buttons is null || buttons.Length == 0) dlg.SetConfirmButtonsYesNo(); else dlg.SetButtons(buttons);
        // The icon is always the question icon here, whatever buttons are passed.
        dlg.SetIcon(MessageBoxImage.Question);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, Options?, ButtonSpec[])"/>
    public static bool? Confirm(
        string title,
        string rtf,
        Window? owner,
        Options? options,
        params ButtonSpec[] buttons)
    {
        // This Confirm takes options and applies them before the buttons are chosen. A null title
        // again becomes the localized "Confirm" text.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };
        // The same order as in Show: options first, then buttons, icon and content.
        ApplyOptions(dlg, options);
        if (buttons is null || buttons.Length == 0) dlg.SetConfirmButtonsYesNo(); else dlg.SetButtons(buttons);
        dlg.SetIcon(MessageBoxImage.Question);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, ButtonSpec[])"/>
    public static bool? Confirm(
        string title,
        byte[] rtf,
        Window? owner,
        params ButtonSpec[] buttons)
    {
        // This is the byte-array Confirm. It has the same Yes/No fallback and Question icon as the
        // string version.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };
        if (buttons is null || buttons.Length == 0) dlg.SetConfirmButtonsYesNo(); else dlg.SetButtons(buttons);
        dlg.SetIcon(MessageBoxImage.Question);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?, Options?, ButtonSpec[])"/>
    public static bool? Confirm(
        string title,
        byte[] rtf,
        Window? owner,
        Options? options,
        params ButtonSpec[] buttons)
    {
        // This is the byte-array Confirm with options. Options are applied before the buttons are
        // chosen.
        RtfMessageBoxWindow dlg = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };
        ApplyOptions(dlg, options);
        if (buttons is null || buttons.Length == 0) dlg.SetConfirmButtonsYesNo(); else dlg.SetButtons(buttons);
        dlg.SetIcon(MessageBoxImage.Question);
        dlg.SetRtf(rtf);

        return dlg.ShowDialog();
    }

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?)"/>
    public static void ShowError(string title, string rtf, Window? owner = null) =>
        Show(title ?? L["Error"], rtf, MessageBoxImage.Error, owner);

    /// <inheritdoc cref="Show(string, string, MessageBoxImage, Window?)"/>
    public static void ShowInformation(string title, string rtf, Window? owner = null) =>
        Show(title, rtf, MessageBoxImage.Information, owner);

    #endregion
}
