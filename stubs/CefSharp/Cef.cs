// Stand-in for CefSharp (not served here): the process-wide set-up of the Chromium engine. No
// engine ships with this build, so initialization always fails and reports why.
namespace CefSharp
{
    /// <summary>Command-line switches handed to the engine; a switch may be given without a value.</summary>
    public sealed class CommandLineArgDictionary : Dictionary<string, string>
    {
        public void Add(string name) => Add(name, string.Empty);
    }

    /// <summary>Settings read once by <see cref="Cef.Initialize"/>.</summary>
    public class CefSettings
    {
        public string? CachePath { get; set; }
        public string? BrowserSubprocessPath { get; set; }
        public CommandLineArgDictionary CefCommandLineArgs { get; } = new();

        /// <summary>Schemes served by the program's own handlers, as registered.</summary>
        public List<CefCustomScheme> CefCustomSchemes { get; } = new();

        public void RegisterScheme(CefCustomScheme scheme) => CefCustomSchemes.Add(scheme);
    }

    /// <summary>A scheme (optionally limited to one domain) whose requests a factory answers.</summary>
    public class CefCustomScheme
    {
        public string? SchemeName { get; set; }
        public string? DomainName { get; set; }
        public ISchemeHandlerFactory? SchemeHandlerFactory { get; set; }
    }

    public static class Cef
    {
        private static Enums.ResultCode exitCode = Enums.ResultCode.NormalExit;

        /// <summary>Null until <see cref="Initialize"/> has been tried, then whether it succeeded.</summary>
        public static bool? IsInitialized { get; private set; }

        /// <summary>Always false: there is no browser engine to start. <see cref="GetExitCode"/> then says so.</summary>
        public static bool Initialize(CefSettings settings, bool performDependencyCheck = false)
        {
            ArgumentNullException.ThrowIfNull(settings);
            IsInitialized = false;
            exitCode = Enums.ResultCode.EngineNotAvailable;
            return false;
        }

        /// <summary>The result of the last <see cref="Initialize"/> attempt.</summary>
        public static Enums.ResultCode GetExitCode() => exitCode;

        /// <summary>Nothing was started, so there is nothing to stop.</summary>
        public static void Shutdown() { }
    }
}

namespace CefSharp.Enums
{
    public enum ResultCode
    {
        NormalExit = 0,
        /// <summary>Another process already holds the cache path.</summary>
        NormalExitProcessNotified,
        /// <summary>No browser engine is present in this build.</summary>
        EngineNotAvailable,
    }
}

namespace CefSharp.BrowserSubprocess
{
    public static class SelfHost
    {
        /// <summary>
        /// Returns -1 when this process is the main program rather than a browser subprocess. With
        /// no engine no subprocess is ever launched, so that is always the case here.
        /// </summary>
        public static int Main(string[] args) => -1;
    }
}
