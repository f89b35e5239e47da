using CefSharp.Wpf;

using Microsoft.Xaml.Behaviors;

namespace Obmerio.HtmlHelp.Wpf.Behaviors;

/// <summary>
/// Behavior for <see cref="ChromiumWebBrowser"/> controls.
/// </summary>
public class ChromiumWebBrowserBehavior : Behavior<ChromiumWebBrowser>
{
}
