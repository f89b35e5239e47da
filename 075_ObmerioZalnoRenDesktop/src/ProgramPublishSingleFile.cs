/*
 * Entry point that also serves as CefSharp's browser subprocess; in the main process it configures
 * CEF and then starts the WPF App.
 */
using System.Diagnostics;
using System.IO;

using CefSharp;
using CefSharp.Wpf;

namespace Obmerio.ZalnoRen.Desktop;

public class ProgramPublishSingleFile
{
    [STAThread]
    public static int Main(string[] args)
    {
        // SelfHost.Main returns a non-negative exit code when this process was launched as a CEF
        // subprocess, and -1 for the main application process.
        int exitCode = CefSharp.BrowserSubprocess.SelfHost.Main(args);
        if (exitCode >= 0)
        {
            return exitCode;
        }

        CefSettings settings = new CefSettings();
        settings.CachePath = Path.Combine(Core.AppInfo.Instance.LocalPath, "CefSharp\\Cache");
        // Points CEF at this same executable, so its subprocesses re-enter Main and leave through
        // the branch above.
        settings.BrowserSubprocessPath = Process.GetCurrentProcess().MainModule!.FileName!;
        settings.CefCommandLineArgs.Add("enable-media-stream");
        settings.CefCommandLineArgs.Add("use-fake-ui-for-media-stream");
        settings.CefCommandLineArgs.Add("enable-usermedia-screen-capturing");
        Cef.Initialize(settings, false);

        App application = new App();
        application.InitializeComponent();
        return application.Run();
    }
}
