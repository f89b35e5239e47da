using CefSharp;

namespace Obmerio.HtmlHelp.Wpf.Internal;

/// <summary>
/// Starts the browser engine once per process, with http://chm.local served from the open help documents.
/// </summary>
internal static class CefSharpInitializer
{
    private static readonly object Sync = new();

    public static void EnsureInitialized()
    {
        lock (Sync)
        {
            // Tried already, here or by the application: the engine can be initialized only once.
            if (Cef.IsInitialized.HasValue) return;

            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = "http",
                DomainName = "chm.local",
                SchemeHandlerFactory = new HtmlHelpSchemeHandlerFactory()
            });
            Cef.Initialize(settings);
        }
    }
}
