// Stand-in for CefSharp.Wpf (not served here): the WPF browser control. No page is rendered and no
// script runs; the control keeps its address and history and raises the load events a navigation
// raises, so the screens that host it work the same way around it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace CefSharp.Wpf;

public class ChromiumWebBrowser : Control
{
    public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(
        nameof(Address), typeof(string), typeof(ChromiumWebBrowser),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnAddressChanged));

    private readonly List<string> history = [];
    private int historyIndex = -1;
    private bool movingInHistory;
    private readonly IBrowser browser = new StandInBrowser();

    public string? Address
    {
        get => (string?)GetValue(AddressProperty);
        set => SetValue(AddressProperty, value);
    }

    public IRequestHandler? RequestHandler { get; set; }

    public event EventHandler<LoadingStateChangedEventArgs>? LoadingStateChanged;
    public event EventHandler<FrameLoadEndEventArgs>? FrameLoadEnd;

    private bool CanGoBack => historyIndex > 0;
    private bool CanGoForward => historyIndex < history.Count - 1;

    private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (ChromiumWebBrowser)d;
        if (e.NewValue is not string url || url.Length == 0) return;
        if (!control.movingInHistory)
        {
            // A new address drops the pages ahead of the current one, as a browser does.
            control.history.RemoveRange(control.historyIndex + 1, control.history.Count - control.historyIndex - 1);
            control.history.Add(url);
            control.historyIndex = control.history.Count - 1;
        }
        control.Load(url);
    }

    public void Back() => MoveInHistory(-1);
    public void Forward() => MoveInHistory(+1);

    public void Reload()
    {
        if (Address is { Length: > 0 } url) Load(url);
    }

    /// <summary>No script engine runs in the stand-in, so the script is not run.</summary>
    public void ExecuteScriptAsync(string script) { }

    private void MoveInHistory(int step)
    {
        var index = historyIndex + step;
        if (index < 0 || index >= history.Count) return;
        historyIndex = index;
        movingInHistory = true;
        try { Address = history[index]; }
        finally { movingInHistory = false; }
    }

    /// <summary>A load starts, the main frame ends, the load stops: raised after the caller's turn, as a browser raises them later.</summary>
    private void Load(string url)
    {
        LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(browser, CanGoBack, CanGoForward, true));
        Dispatcher.BeginInvoke(DispatcherPriority.Background, () =>
        {
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(browser, StandInFrame.Main, url));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(browser, CanGoBack, CanGoForward, false));
        });
    }

    private sealed class StandInBrowser : IBrowser { }

    private sealed class StandInFrame : IFrame
    {
        public static readonly StandInFrame Main = new();
        public bool IsMain => true;
        public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1) { }
    }
}
