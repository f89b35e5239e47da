// Stand-in for Notification.Wpf (not served here): shows a message as a small borderless window
// ("toast") in the screen corner named by NotificationConstants.MessagePosition. Toasts stack away
// from the corner, close on a click or after a few seconds, and are coloured by their type.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Notification.Wpf.Constants;
using Notification.Wpf.Controls;

namespace Notification.Wpf
{
    public enum NotificationType { None, Information, Success, Warning, Error, Notification }

    public class NotificationManager
    {
        private static readonly TimeSpan Lifetime = TimeSpan.FromSeconds(5);
        private static readonly List<Window> OpenToasts = [];
        private readonly Dispatcher dispatcher;

        /// <param name="dispatcher">The UI thread's dispatcher; null takes the application's.</param>
        public NotificationManager(Dispatcher? dispatcher = null)
        {
            this.dispatcher = dispatcher ?? Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
        }

        public void Show(string message, NotificationType type = NotificationType.None) => dispatcher.Invoke(() =>
        {
            var toast = new Window
            {
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true,
                SizeToContent = SizeToContent.WidthAndHeight,
                Background = GetBrush(type),
                Content = new TextBlock
                {
                    Text = message,
                    Foreground = Brushes.White,
                    TextWrapping = TextWrapping.Wrap,
                    MaxWidth = 350,
                    Margin = new Thickness(12, 8, 12, 8),
                },
            };
            var before = OpenToasts.Sum(t => t.ActualHeight + 8);
            toast.SizeChanged += (_, _) => Place(toast, before);
            toast.MouseLeftButtonUp += (_, _) => toast.Close();
            toast.Closed += (_, _) => OpenToasts.Remove(toast);
            var timer = new DispatcherTimer(Lifetime, DispatcherPriority.Normal, (s, _) => { ((DispatcherTimer)s!).Stop(); toast.Close(); }, dispatcher);
            OpenToasts.Add(toast);
            toast.Show();
            timer.Start();
        });

        private static void Place(Window toast, double offset)
        {
            var area = SystemParameters.WorkArea;
            var position = NotificationConstants.MessagePosition;
            var right = position is NotificationPosition.TopRight or NotificationPosition.BottomRight;
            var bottom = position is NotificationPosition.BottomLeft or NotificationPosition.BottomRight;
            toast.Left = right ? area.Right - toast.ActualWidth - 8 : area.Left + 8;
            toast.Top = bottom ? area.Bottom - toast.ActualHeight - 8 - offset : area.Top + 8 + offset;
        }

        private static Brush GetBrush(NotificationType type) => type switch
        {
            NotificationType.Error => Brushes.Firebrick,
            NotificationType.Warning => Brushes.DarkOrange,
            NotificationType.Information => Brushes.SteelBlue,
            NotificationType.Success => Brushes.SeaGreen,
            _ => Brushes.DimGray,
        };
    }
}

namespace Notification.Wpf.Constants
{
    public static class NotificationConstants
    {
        /// <summary>The screen corner toasts appear in.</summary>
        public static Controls.NotificationPosition MessagePosition { get; set; } = Controls.NotificationPosition.BottomRight;
    }
}

namespace Notification.Wpf.Controls
{
    public enum NotificationPosition { TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>A place in a window's layout kept for notifications; the stand-in shows toasts on the screen instead.</summary>
    public class NotificationArea : Control { }
}
