using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Obmerio.HtmlHelp.Wpf.Behaviors;

/// <summary>
/// Provides attached behaviors for WPF <see cref="WebBrowser"/> controls used with CHM content.
/// </summary>
public static class BrowserBehavior
{
    /// <summary>
    /// Identifies the <c>SuppressScriptErrors</c> attached property.
    /// </summary>
    public static readonly DependencyProperty SuppressScriptErrorsProperty =
        DependencyProperty.RegisterAttached("SuppressScriptErrors", typeof(bool), typeof(BrowserBehavior), new PropertyMetadata(false, OnSuppressScriptErrorsChanged));

    /// <summary>
    /// Gets a value indicating whether script errors should be suppressed for the browser.
    /// </summary>
    /// <param name="obj">The dependency object.</param>
    /// <returns>True when script errors are suppressed; otherwise, false.</returns>
    public static bool GetSuppressScriptErrors(DependencyObject obj) => (bool)obj.GetValue(SuppressScriptErrorsProperty);

    /// <summary>
    /// Sets a value indicating whether script errors should be suppressed for the browser.
    /// </summary>
    /// <param name="obj">The dependency object.</param>
    /// <param name="value">True to suppress script errors; otherwise, false.</param>
    public static void SetSuppressScriptErrors(DependencyObject obj, bool value) => obj.SetValue(SuppressScriptErrorsProperty, value);

    /// <summary>
    /// The callback runs only when the value really changes, so setting true twice does not add the
    /// handler twice. Elements that are not WebBrowser are ignored.
    /// </summary>
    private static void OnSuppressScriptErrorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not WebBrowser browser)
            return;

        if ((bool)e.NewValue) browser.LoadCompleted += WebBrowser_LoadCompleted;
        else browser.LoadCompleted -= WebBrowser_LoadCompleted;
    }

    /// <summary>
    /// Silent is set again after every completed load.
    /// </summary>
    private static void WebBrowser_LoadCompleted(object? sender, NavigationEventArgs e)
    {
        if (sender is not WebBrowser browser) return;

        try
        {
            // ActiveXInstance is non-public, so it is read by reflection. It can be null before
            // the underlying control exists.
            dynamic? activeX = browser.GetType().InvokeMember(
                                   "ActiveXInstance",
                                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty,
                                   null,
                                   browser,
                                   Array.Empty<object>());

            // Silent on the underlying control stops script error dialogs. It is assigned through
            // dynamic because the COM object has no managed type here.
            if (activeX != null) activeX.Silent = true;
        }
        catch { }
    }
}
