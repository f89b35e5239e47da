// Stand-in for CefSharp (not served here): the browser, frame and request interfaces, the load
// event arguments and the handler interfaces that the program implements.
namespace CefSharp
{
    public interface IBrowser { }

    public interface IFrame
    {
        bool IsMain { get; }
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public enum ResourceType { MainFrame, SubFrame, Stylesheet, Script, Image, Other }

    public interface IRequest
    {
        string Url { get; }
        string? ReferrerUrl { get; }
        ResourceType ResourceType { get; }
    }

    /// <summary>Serves one request's response.</summary>
    public interface IResourceHandler { }

    /// <summary>Makes a resource handler for each request to a registered scheme; null leaves the request unhandled.</summary>
    public interface ISchemeHandlerFactory
    {
        IResourceHandler? Create(IBrowser browser, IFrame frame, string schemeName, IRequest request);
    }

    /// <summary>Watches and steers the requests of one browser control.</summary>
    public interface IRequestHandler { }

    public enum CefErrorCode { None, Failed, Aborted }

    public class LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading) : EventArgs
    {
        public IBrowser Browser { get; } = browser;
        public bool CanGoBack { get; } = canGoBack;
        public bool CanGoForward { get; } = canGoForward;
        public bool IsLoading { get; } = isLoading;
    }

    public class FrameLoadEndEventArgs(IBrowser browser, IFrame frame, string url) : EventArgs
    {
        public IBrowser Browser { get; } = browser;
        public IFrame Frame { get; } = frame;
        public string Url { get; } = url;
    }

    public class LoadErrorEventArgs(IBrowser browser, IFrame frame, CefErrorCode errorCode, string errorText, string failedUrl) : EventArgs
    {
        public IBrowser Browser { get; } = browser;
        public IFrame Frame { get; } = frame;
        public CefErrorCode ErrorCode { get; } = errorCode;
        public string ErrorText { get; } = errorText;
        public string FailedUrl { get; } = failedUrl;
    }

    public class StatusMessageEventArgs(IBrowser browser, string value) : EventArgs
    {
        public IBrowser Browser { get; } = browser;
        public string Value { get; } = value;
    }
}
