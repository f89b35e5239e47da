/*
 * Passes a URL, taken directly or from event args, to AppCommands.ShowHtmlViewer.
 */
using System;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Helpers;

namespace Obmerio.Wpf.Services
{
    public class HtmlViewerService : IHtmlViewerService
    {
        public void Show(HtmlViewerEventArgs args)
        {
            // Null args throw before anything is shown.
            ArgumentNullException.ThrowIfNull(args);
            Show(args.Url);
        }

        public void Show(string url)
        {
            AppCommands.ShowHtmlViewer(url);
        }
    }
}
