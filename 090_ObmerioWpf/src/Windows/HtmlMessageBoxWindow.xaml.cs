using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CefSharp.Wpf;
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using Obmerio.Primitives.Helpers;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// WPF dialog window that renders HTML and provides configurable action buttons.
/// </summary>
public partial class HtmlMessageBoxWindow
{
    /// <summary>
    /// The same translation source supplies all button captions so that they match across the
    /// preset and default paths.
    /// </summary>
    private static readonly ITranslationSource L = TranslationSource.Instance;
    /// <summary>
    /// Button metadata used to build the footer actions of <see cref="HtmlMessageBoxWindow" />.
    /// </summary>
    /// <param name="Text">Button caption text.</param>
    /// <param name="DialogResult">Value assigned to dialog result when the button is clicked.</param>
    /// <param name="IsDefault">When <see langword="true" />, the button becomes the default action.</param>
    /// <param name="IsCancel">When <see langword="true" />, the button becomes the cancel action.</param>
    public readonly record struct ButtonSpec(string                    Text,
                                             bool?                     DialogResult,
                                             bool                      IsDefault,
                                             bool                      IsCancel);

    /// <summary>
    /// Null means there is nothing to render, and the browser is then never created.
    /// </summary>
    private string? _html;

    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlMessageBoxWindow" /> class.
    /// </summary>
    public HtmlMessageBoxWindow()
    {
        // Named elements such as ButtonsPanel and BrowserHost exist only after
        // InitializeComponent. They must not be touched before this call.
        InitializeComponent();
        Loaded          += OnLoaded;
        PreviewKeyDown  += OnPreviewKeyDown;

        // The window starts with an OK button, so a dialog shown without SetButtons can still be
        // closed through the footer.
        SetButtons(new ButtonSpec(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false));
    }

    /// <summary>
    /// Replaces the current footer buttons.
    /// </summary>
    /// <param name="buttons">Button set to render in the bottom action panel.</param>
    public void SetButtons(params ButtonSpec[] buttons)
    {
        // Clearing first makes repeated calls replace the buttons rather than append to them.
        ButtonsPanel.Children.Clear();

        // The footer is never left without a button. A null or empty set becomes a single OK
        // button.
        if ( buttons == null || buttons.Length == 0 ) buttons = [new ButtonSpec(L["Common_Button_Ok"], DialogResult: true, IsDefault: true, IsCancel: false)];

        for ( var i = 0; i < buttons.Length; i++ ) {
            var spec = buttons[i];
            // Buttons have a fixed width of 110 and are separated by 8 pixels. Three buttons
            // therefore take 110 * 3 + 8 * 2 = 346 pixels, plus the panel's own margin.
            var btn = new SimpleButton {
                Width = 110,
                IsDefault = spec.IsDefault,
                IsCancel = spec.IsCancel,
                Margin = i == 0
                    ? new Thickness(0)
                    : new Thickness(8, 0, 0, 0),
                Tag = spec.DialogResult,
                Content = new TextBlock {
                    Text = spec.Text
                }
            };

            // The bool? result goes in Tag and is read back on click. A null result is kept as
            // null.
            btn.Click += Button_Click;
            ButtonsPanel.Children.Add(btn);
        }
    }

    /// <summary>
    /// Reconfigures footer buttons to a standard Yes/No confirmation layout.
    /// </summary>
    public void SetConfirmButtonsYesNo() =>
        SetButtons(new ButtonSpec(L["Common_Button_No"], DialogResult: false, IsDefault: false, IsCancel: true),
                   new ButtonSpec(L["Common_Button_Yes"], DialogResult: true, IsDefault: true, IsCancel: false));

    /// <summary>
    /// Sets the raw HTML content to be displayed in the embedded browser.
    /// </summary>
    /// <param name="html">Raw HTML document content to display.</param>
    public void SetHtml(string? html)
    {
        // Whitespace-only HTML is stored as null, so the load step skips the browser and the
        // content area stays empty.
        _html = string.IsNullOrWhiteSpace(html) ? null : html;
    }

    /// <summary>
    /// Sets the image displayed in the dialog title bar as an icon.
    /// </summary>
    /// <param name="image">Icon type selected from WPF <see cref="MessageBoxImage" />.</param>
    public void SetIcon(MessageBoxImage image)
    {
        Icon = image switch {
            MessageBoxImage.Error => ToImageSource(System.Drawing.SystemIcons.Error),
            MessageBoxImage.Warning => ToImageSource(System.Drawing.SystemIcons.Warning),
            MessageBoxImage.Information => ToImageSource(System.Drawing.SystemIcons.Information),
            MessageBoxImage.Question => ToImageSource(System.Drawing.SystemIcons.Question),
            _ => null
        };
    }

    /// <summary>
    /// Handles window load and configures HTML browsers when HTML content exists.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // With no content there is no browser and no fallback text. Only the footer buttons are
        // shown.
        if ( string.IsNullOrWhiteSpace(_html) ) return;

        // The browser is built here rather than in SetHtml so that the window exists, and a
        // failure can be shown inside it.
        try {
            var web = new ChromiumWebBrowser {
                Address = HtmlHelper.ToDataUrl(_html!)
            };

            BrowserHost.Content = web;
        }
        catch ( Exception ex ) when ( ex is FileNotFoundException or DllNotFoundException or BadImageFormatException or NotSupportedException ) {
            Trace.TraceError($"Failed to create CefSharp browser for {nameof(HtmlMessageBoxWindow)}. {ex}");
            // The fallback shows the same content stripped to plain text, so the message is still
            // readable.
            BrowserHost.Content = CreateFallbackTextViewer(_html);
        }
    }

    /// <summary>
    /// Creates a fallback plain-text viewer when HTML browser initialization fails.
    /// </summary>
    private static UIElement CreateFallbackTextViewer(string? html) {
        var text = ToPlainText(html);

        return new TextBox {
            IsReadOnly                  = true,
            TextWrapping                = TextWrapping.Wrap,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            BorderThickness             = new Thickness(0),
            Background                  = Brushes.Transparent,
            Text                        = text,
            Padding                     = new Thickness(8)
        };
    }

    /// <summary>
    /// Converts HTML to a reasonably clean plain-text representation.
    /// </summary>
    private static string ToPlainText(string? html) {
        // Null or whitespace input gives an empty string rather than null.
        if ( string.IsNullOrWhiteSpace(html) ) return string.Empty;

        // Entities are decoded before tags are removed, so encoded angle brackets become real
        // brackets and the tag patterns below also match them.
        var text = WebUtility.HtmlDecode(html)!;
        // Line breaks and paragraph ends are turned into newlines before the general tag removal,
        // which would otherwise drop them. For example, "a<br>b</p>c" becomes "a\nb\n\nc".
        text = System.Text.RegularExpressions.Regex.Replace(text, "<br\\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        text = System.Text.RegularExpressions.Regex.Replace(text, "</p\\s*>", "\n\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        // The lazy match with Singleline also removes tags that span several lines, one tag at a
        // time.
        text = System.Text.RegularExpressions.Regex.Replace(text, "<.*?>", string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline);
        return text.Trim();
    }

    /// <summary>
    /// Handles footer button clicks and assigns nullable dialog results based on button tags.
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Only footer SimpleButtons carry a result in Tag. Any other sender is ignored.
        if ( sender is not SimpleButton btn ) return;

        // A Tag of null, or of a type other than bool, gives a null result.
        DialogResult = btn.Tag as bool?;
        // DialogResult is set before Close so that ShowDialog returns that value.
        Close();
    }

    /// <summary>
    /// Handles window-level key presses so Escape cancels the dialog.
    /// </summary>
    private void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Preview handling catches Escape even when a child control, such as the browser, has
        // focus.
        if ( e.Key != Key.Escape ) return;

        // Escape always reports false, whatever value the cancel button carries.
        DialogResult = false;
        Close();
    }

    /// <summary>
    /// Converts a GDI icon instance into a WPF image source.
    /// </summary>
    private static ImageSource ToImageSource(System.Drawing.Icon icon) =>
        Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                                            Int32Rect.Empty,
                                            BitmapSizeOptions.FromEmptyOptions());
}
