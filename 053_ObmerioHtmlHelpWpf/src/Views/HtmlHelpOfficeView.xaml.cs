/*
 * Code-behind for the Office-style help view, mirroring the classic view. A CefSharp browser gets
 * a request handler that asks a delegate for the current document id. That id is copied from the
 * HtmlHelpOfficeViewModel in the DataContext and refreshed whenever the view model raises a
 * DocumentId change. Back, forward and reload buttons call straight into the browser. Dispose can
 * run more than once and unhooks everything attached in the constructor and on DataContext
 * changes.
 */
using CefSharp;
using Obmerio.HtmlHelp.Wpf.Internal;
using Obmerio.HtmlHelp.Wpf.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obmerio.HtmlHelp.Wpf.Views
{
    /// <summary>
    /// Interaction logic for HtmlHelpOfficeView.xaml
    /// </summary>
    public partial class HtmlHelpOfficeView : UserControl, IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// Set on the UI thread but read by the request handler when the browser asks for it;
        /// volatile makes each such read see the latest id.
        /// </summary>
        private volatile string _documentIdForRequests;

        private System.ComponentModel.INotifyPropertyChanged? _viewModelNotifier;

        public HtmlHelpOfficeView()
        {
            // Initialization is skipped in the designer and must happen before InitializeComponent
            // builds the browser.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                CefSharpInitializer.EnsureInitialized();
            InitializeComponent();

            // The handler receives a delegate rather than a value, so it sees every later id
            // change without being replaced.
            Browser.RequestHandler = new HtmlHelpRequestHandler(() => _documentIdForRequests);
            DataContextChanged += OnDataContextChanged;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e) => Browser.Back();
        private void ForwardButton_Click(object sender, RoutedEventArgs e) => Browser.Forward();
        private void ReloadButton_Click(object sender, RoutedEventArgs e) => Browser.Reload();

        public void Dispose()
        {
            if (_disposed) return;

            _disposed = true;
            // Unhooking here stops a disposed view from reacting to further DataContext or view
            // model changes.
            DataContextChanged -= OnDataContextChanged;
            DetachViewModelNotifier();
            Browser.RequestHandler = null;
        }


        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DetachViewModelNotifier();
            // A null or different kind of context clears the id instead of keeping the last
            // document's.
            if (e.NewValue is not HtmlHelpOfficeViewModel vm)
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
            // Other property changes are ignored; only DocumentId updates the id the handler
            // reads.
            if (!string.Equals(e.PropertyName, nameof(HtmlHelpOfficeViewModel.DocumentId), StringComparison.Ordinal))
                return;

            if (sender is HtmlHelpOfficeViewModel vm)
                _documentIdForRequests = vm.DocumentId;
        }

        private void DetachViewModelNotifier()
        {
            if (_viewModelNotifier == null) return;
            _viewModelNotifier.PropertyChanged -= OnViewModelPropertyChanged;
            _viewModelNotifier = null;
        }

        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
