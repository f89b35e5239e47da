/*
 * Shows help through the HTML help service when CEF is available, and otherwise opens the compiled
 * help file with hh.exe through the shell.
 */
using System.Diagnostics;
using System.IO;

using Serilog;

using Obmerio.Core.Common;
using Obmerio.HtmlHelp.Wpf.Services;

namespace Obmerio.ZalnoRen.Desktop.Services;

internal sealed class FallbackHelpRequestService : IHelpRequestService
{
    private readonly HelpRequestService _htmlHelpService = new();

    public void Show(HelpRequestEventArgs args)
    {
        ArgumentNullException.ThrowIfNull(args);

        if (AppUtils.IsCefAvailable)
        {
            _htmlHelpService.Show(args);
            return;
        }

        // Relative names are resolved against the application's base directory; rooted paths are
        // used as given.
        var fileName = Path.IsPathRooted(args.FileName)
            ? args.FileName
            : Path.Combine(AppContext.BaseDirectory, args.FileName);

        // A missing file is logged and then thrown as FileNotFoundException carrying the resolved
        // path.
        if (!File.Exists(fileName))
        {
            Log.Error("Help file not found at {Path}.", fileName);
            throw new FileNotFoundException("Help file was not found.", fileName);
        }

        System.Diagnostics.Process.Start(new ProcessStartInfo
        {
            FileName = "hh.exe",
            UseShellExecute = true,
            ArgumentList = { fileName }
        });
    }
}
