/*
 * Entry point for the single-file build, where one executable acts as both the WPF application and
 * CEF's browser subprocess. It initializes CefSharp itself and then runs App.
 */
using CefSharp;
using CefSharp.Wpf;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Tool;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite;

public class ProgramPublishSingleFile
{
    [STAThread]
    public static int Main(string[] args)
    {
        // SelfHost.Main returns -1 in the main process. When this process runs as a CEF
        // subprocess, it returns that process's exit code, which ends it here.
        var result = CefSharp.BrowserSubprocess.SelfHost.Main(args);
        if (result >= 0)
        {
            return result;
        }

        var settings = new CefSettings()
        {
            CachePath = Path.Combine(AppInfo.Instance.LocalPath, "CefSharp", "Cache"),
            BrowserSubprocessPath = Process.GetCurrentProcess().MainModule!.FileName,
        };
        settings.CefCommandLineArgs.Add("enable-media-stream");
        settings.CefCommandLineArgs.Add("use-fake-ui-for-media-stream");
        settings.CefCommandLineArgs.Add("enable-usermedia-screen-capturing");
        var success = Cef.Initialize(settings, performDependencyCheck: false);
        var app = new App();
        app.InitializeComponent();
        return app.Run();
    }
}
