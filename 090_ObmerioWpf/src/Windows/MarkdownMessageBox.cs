/*
 * Shows modal dialogs whose body is rendered from markdown, in the manner of the WPF MessageBox.
 * Each public overload builds a MarkdownMessageBoxWindow, sets title and owner, optionally applies
 * sizing Options, then sets buttons, icon and markdown before blocking in ShowDialog. The
 * MessageBoxButton overloads map the enum to button specs, and the void and bool overloads discard
 * or collapse the nullable result.
 */
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;
using System.Windows;

namespace Obmerio.Wpf.Windows;

public static partial class MarkdownMessageBox
{
    /// <summary>
    /// Labels are looked up through this translation source on every call, so dialogs use the
    /// language active when they are shown.
    /// </summary>
    static readonly ITranslationSource L = TranslationSource.Instance;

    /// <summary>
    /// Maps a WPF button set to specs, with the affirmative button last and default and the escape
    /// button marked cancel; the second argument is the value that button stands for, true, false
    /// or null. Only YesNoCancel gives null, so Cancel can be told apart from No. Any other enum
    /// value falls back to a single OK.
    /// </summary>
    static MarkdownMessageBoxWindow.ButtonSpec[] GetButtonSpecs(MessageBoxButton buttons)
    {
        return buttons switch
        {
            MessageBoxButton.OK =>
            [
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ],
            MessageBoxButton.OKCancel =>
            [
                new(L["Common_Button_Cancel"], false, IsCancel: true),
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ],
            MessageBoxButton.YesNo =>
            [
                new(L["Common_Button_No"], false, IsCancel: true),
                new(L["Common_Button_Yes"], true, IsDefault: true)
            ],
            MessageBoxButton.YesNoCancel =>
            [
                new(L["Common_Button_Cancel"], null, IsCancel: true),
                new(L["Common_Button_No"], false),
                new(L["Common_Button_Yes"], true, IsDefault: true)
            ],
            _ =>
            [
                new(L["Common_Button_Ok"], true, IsDefault: true)
            ]
        };
    }

    public static bool? Show(
        string title,
        string markdown,
        MessageBoxImage icon,
        Window? owner,
        params MarkdownMessageBoxWindow.ButtonSpec[] buttons)
    {
        // A null title becomes empty, and with no owner the application's main window is used;
        // that too can be null when no Application exists.
        MarkdownMessageBoxWindow window = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };

        // Buttons, icon and markdown are all set before ShowDialog, which blocks until the window
        // closes and returns its nullable result.
        window.SetButtons(buttons);
        window.SetIcon(icon);
        window.SetMarkdown(markdown);

        return window.ShowDialog();
    }

    public static bool? Show(
        string title,
        string markdown,
        MessageBoxImage icon,
        Window? owner,
        Options? options,
        params MarkdownMessageBoxWindow.ButtonSpec[] buttons)
    {
        MarkdownMessageBoxWindow window = new()
        {
            Title = title ?? string.Empty,
            Owner = owner ?? Application.Current?.MainWindow
        };

        // Options are applied before the content is set.
        ApplyOptions(window, options);

        window.SetButtons(buttons);
        window.SetIcon(icon);
        window.SetMarkdown(markdown);

        return window.ShowDialog();
    }

    /// <summary>
    /// Routes the enum through GetButtonSpecs, so for YesNoCancel a null return means Cancel was
    /// chosen.
    /// </summary>
    public static bool? Show(
    string title,
        string markdown,
        MessageBoxButton buttons,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null)
        => Show(title, markdown, icon, owner, GetButtonSpecs(buttons));

    public static bool? Show(
        string title,
        string markdown,
        MessageBoxButton buttons,
        Options? options,
        MessageBoxImage icon = MessageBoxImage.Information,
        Window? owner = null)
        => Show(title, markdown, icon, owner, options, GetButtonSpecs(buttons));

    /// <summary>
    /// Shows a single OK button and discards the result for callers that only inform.
    /// </summary>
    public static void Show(string title, string markdown, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null)
    {
        Show(title, markdown, icon, owner, [new(L["Common_Button_Ok"], true, IsDefault: true)]);
    }

    public static void Show(string title, string markdown, Options? options, MessageBoxImage icon = MessageBoxImage.Information, Window? owner = null)
    {
        Show(title, markdown, icon, owner, options, [new(L["Common_Button_Ok"], true, IsDefault: true)]);
    }

    /// <summary>
    /// The empty array makes the button overload fall back to Yes/No buttons, and a null result
    /// counts as false, so only an explicit yes returns true.
    /// </summary>
    public static bool Confirm(string title, string markdown, Window? owner = null)
        => Confirm(title, markdown, owner, []).GetValueOrDefault();

    /// <summary>
    /// Passing null binds to the params array itself, so the buttons == null check picks the Yes/No
    /// buttons.
    /// </summary>
    public static bool Confirm(string title, string markdown, Options? options, Window? owner = null) =>
        Confirm(title, markdown, owner, options, null).GetValueOrDefault();

    public static bool? Confirm(string title, string markdown, Window? owner, params MarkdownMessageBoxWindow.ButtonSpec[] buttons)
    {
        MarkdownMessageBoxWindow window = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };
        // A null or empty button list selects the window's own Yes/No pair, while any given specs
        // replace it.
        if (buttons == null || buttons.Length == 0)
            window.SetConfirmButtonsYesNo();
        else
            window.SetButtons(buttons);

        window.SetIcon(MessageBoxImage.Question);
        window.SetMarkdown(markdown);

        return window.ShowDialog();
    }
    public static bool? Confirm(string title, string markdown, Window? owner, Options? options, params MarkdownMessageBoxWindow.ButtonSpec[] buttons)
    {
        MarkdownMessageBoxWindow window = new()
        {
            Title = title ?? L["Confirm"],
            Owner = owner ?? Application.Current?.MainWindow
        };

        ApplyOptions(window, options);

        if (buttons == null || buttons.Length == 0)
            window.SetConfirmButtonsYesNo();
        else
            window.SetButtons(buttons);

        window.SetIcon(MessageBoxImage.Question);
        window.SetMarkdown(markdown);

        return window.ShowDialog();
    }

    /// <summary>
    /// A null title falls back to a translated error caption before the call is forwarded.
    /// </summary>
    public static void ShowError(string title, string markdown, Window? owner = null) =>
        Show(title ?? L["Error"], markdown, MessageBoxImage.Error, owner);

    public static void ShowInformation(string title, string markdown, Window? owner = null) =>
        Show(title, markdown, MessageBoxImage.Information, owner);

    /// <summary>
    /// Optional window settings for a dialog; every value defaults to null, and callers can set any
    /// subset with named arguments or an object initializer.
    /// </summary>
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
        Point? Location = null)
    {
        public double? Width { get; init; } = Width;

        public double? Height { get; init; } = Height;

        public double? MinWidth { get; init; } = MinWidth;

        public double? MinHeight { get; init; } = MinHeight;

        public double? MaxWidth { get; init; } = MaxWidth;

        public double? MaxHeight { get; init; } = MaxHeight;

        public ResizeMode? ResizeMode { get; init; } = ResizeMode;

        public SizeToContent? SizeToContent { get; init; } = SizeToContent;

        public WindowStartupLocation? StartupLocation { get; init; } = StartupLocation;

        public Point? Location { get; init; } = Location;
    }
}
