/*
 * Code-behind for the classic help view. It hosts a CefSharp browser and gives it a request
 * handler that reads the current document id through a delegate. It keeps that id in step with the
 * HtmlHelpClassicViewModel in the DataContext by following its DocumentId changes. Dispose removes
 * the event hookups and detaches the request handler.
 */
using CefSharp;
using Obmerio.HtmlHelp.Wpf.Internal;
using Obmerio.HtmlHelp.Wpf.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.HtmlHelp.Wpf.Views
{
    /// <summary>
    /// Interaction logic for HtmlHelpClassicView.xaml
    /// </summary>
    public partial class HtmlHelpClassicView : UserControl, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Written on the UI thread and read by the request handler through its delegate; volatile
        /// so each read sees the latest write.
        /// </summary>
        public volatile string _documentIdForRequests;
        private System.ComponentModel.INotifyPropertyChanged? _viewModelNotifier;

        public HtmlHelpClassicView()
        {
            // CefSharp is set up only at runtime, before InitializeComponent creates the browser;
            // the designer skips it.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                CefSharpInitializer.EnsureInitialized();
            InitializeComponent();
            Browser.RequestHandler = new HtmlHelpRequestHandler(() => _documentIdForRequests);
            DataContextChanged += OnDataContextChanged;
        }
        private void BackButton_Click(object sender, RoutedEventArgs e) => Browser.Back();
        private void ForwardButton_Click(object sender, RoutedEventArgs e) => Browser.Forward();
        private void ReloadButton_Click(object sender, RoutedEventArgs e) => Browser.Reload();

        public void Dispose()
        {
            // Repeated calls return early, so the hookups are undone only once.
            if (_disposed) return;
            _disposed = true;
            DataContextChanged -= OnDataContextChanged;
            DetachViewModelNotifier();
            Browser.RequestHandler = null;
        }
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The previous view model's subscription is dropped first, so an old context can no
            // longer change the id.
            DetachViewModelNotifier();
            if (e.NewValue is not HtmlHelpClassicViewModel vm)
            {
                _documentIdForRequests = null;
                return;
            }
            _documentIdForRequests = vm.DocumentId;
            _viewModelNotifier = vm;
            _viewModelNotifier.PropertyChanged += OnViewModelPropertyChanged;
        }
        private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only DocumentId changes matter here; the name is compared ordinally against nameof
            // so a rename stays in step.
            if (!string.Equals(e.PropertyName, nameof(HtmlHelpClassicViewModel.DocumentId), StringComparison.Ordinal))
                return;

            if (sender is HtmlHelpClassicViewModel vm)
                _documentIdForRequests = vm.DocumentId;
        }
        private void DetachViewModelNotifier()
        {
            if (_viewModelNotifier == null) return;
            _viewModelNotifier.PropertyChanged -= OnViewModelPropertyChanged;
            _viewModelNotifier = null;
        }
    }
}
