/*
 * Starts the embedded Chromium engine once and records in IsCefAvailable whether it can be used. A
 * missing runtime DLL or an exception during setup leaves the flag false instead of failing
 * startup, so callers check the flag before creating browser controls.
 */
using CefSharp;
using CefSharp.Enums;
using CefSharp.Wpf;
using DevExpress.Xpf.Core;
using Obmerio.Abstractions.Common;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Desktop.Core;
using Obmerio.Protector;
using Obmerio.Wpf.Helpers;
using System.IO;
using System.Windows;

namespace Obmerio.ZalnoRen.Desktop;

public static class AppUtils
{
    public static bool IsCefAvailable { get; private set; } = false;

    public static void CefInitialize()
    {
        // Checks for the native runtime assembly in the application folder first, so a missing
        // file is logged as a warning rather than failing inside CefSharp.
        var cefRuntimePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CefSharp.Core.Runtime.dll");

        if (!File.Exists(cefRuntimePath))
        {
            Serilog.Log.Warning("CefSharp.Core.Runtime.dll not found at {Path}. CEF will not be initialized.", cefRuntimePath);
            IsCefAvailable = false;
            return;
        }

        try
        {
            // Exceptions are caught here and logged, so a failure never stops application startup.
            CefInitializeCore();
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "CefSharp initialization failed.");
            IsCefAvailable = false;
        }
    }

    private static void CefInitializeCore()
    {
        // Keeps the browser cache under the application's local data path.
        var cachePath = Path.Combine(AppInfo.Instance.LocalPath, @"CefSharp\Cache");
        CefSettings settings = new CefSettings { CachePath = cachePath };

        // Enable WebRTC and media stream support
        settings.CefCommandLineArgs.Add("enable-media-stream");
        settings.CefCommandLineArgs.Add("use-fake-ui-for-media-stream"); // optional: auto-allow camera
        settings.CefCommandLineArgs.Add("enable-usermedia-screen-capturing");

        // IsInitialized is null until an initialization has been attempted, so Initialize runs at
        // most once per process and a later call only sets the flag.
        if (!Cef.IsInitialized.HasValue)
        {
            var result = Cef.Initialize(settings);
            if (!result)
            {
                var exitCode = Cef.GetExitCode();

                // NormalExitProcessNotified is logged as the cache path already being used by
                // another process.
                if (exitCode == ResultCode.NormalExitProcessNotified)
                    Serilog.Log.Error($"Cef.Initialize failed with {exitCode}, another process is already using cache path {cachePath}");
                else
                    Serilog.Log.Error($"Cef.Initialize failed with {exitCode}, check the log file for more details.");
            }
            else
            {
                IsCefAvailable = true;
            }
        }
        else
        {
            IsCefAvailable = true;
        }
    }
}
