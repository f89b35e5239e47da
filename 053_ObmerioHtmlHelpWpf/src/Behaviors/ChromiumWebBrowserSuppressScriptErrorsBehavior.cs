using System.Windows;

using CefSharp;
using CefSharp.Wpf;

namespace Obmerio.HtmlHelp.Wpf.Behaviors;

/// <summary>
/// Provides an attached behavior for suppressing script errors on <see cref="ChromiumWebBrowser"/> controls.
/// </summary>
public static class ChromiumWebBrowserSuppressScriptErrorsBehavior
{
    /// <summary>
    /// Identifies the <c>SuppressScriptErrors</c> attached property.
    /// </summary>
    public static readonly DependencyProperty SuppressScriptErrorsProperty =
        DependencyProperty.RegisterAttached("SuppressScriptErrors", typeof(bool), typeof(ChromiumWebBrowserSuppressScriptErrorsBehavior), new PropertyMetadata(false, OnSuppressScriptErrorsChanged));

    /// <summary>
    /// Gets a value indicating whether script errors should be suppressed for the web browser.
    /// </summary>
    /// <param name="obj">The dependency object.</param>
    /// <returns>True when script errors are suppressed; otherwise, false.</returns>
    public static bool GetSuppressScriptErrors(DependencyObject obj) => (bool)obj.GetValue(SuppressScriptErrorsProperty);

    /// <summary>
    /// Sets a value indicating whether script errors should be suppressed for the web browser.
    /// </summary>
    /// <param name="obj">The dependency object.</param>
    /// <param name="value">True to suppress script errors; otherwise, false.</param>
    public static void SetSuppressScriptErrors(DependencyObject obj, bool value) => obj.SetValue(SuppressScriptErrorsProperty, value);

    /// <summary>
    /// The callback runs only when the value changes, so the handler is never attached twice.
    /// Elements other than ChromiumWebBrowser are ignored.
    /// </summary>
    private static void OnSuppressScriptErrorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ChromiumWebBrowser browser)
            return;

        if ((bool)e.NewValue) browser.LoadingStateChanged += WebBrowser_LoadingStateChanged;
        else browser.LoadingStateChanged -= WebBrowser_LoadingStateChanged;
    }

    /// <summary>
    /// The handler is installed only when loading ends, and again after each load because every
    /// page gets a fresh window. Errors raised before that point are not covered. Returning true
    /// from window.onerror cancels the default error reporting.
    /// </summary>
    private static void WebBrowser_LoadingStateChanged(object? sender, LoadingStateChangedEventArgs e)
    {
        if (sender is not ChromiumWebBrowser browser) return;

        // Inject JavaScript to suppress errors
        if (!e.IsLoading) browser.ExecuteScriptAsync("window.onerror = function() { return true; };");
    }
}
