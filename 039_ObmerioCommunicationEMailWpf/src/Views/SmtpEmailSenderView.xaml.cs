/*
 * Code-behind for the send dialog's view; on load it hands the view model a delegate that reads
 * HTML from the htmlEditor control, so sends pick up the edited markup.
 */
using System.Windows;
using Obmerio.Communication.EMail.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.EMail.Wpf.Views
{
    public partial class SmtpEmailSenderView : SimpleView
    {
        public SmtpEmailSenderView()
        {
            InitializeComponent();
        }

        public string GetHtmlFromEditor()
        {
            return htmlEditor.HtmlText;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // If DataContext is not this view model at load, no delegate is set and HTML sends use
            // Model.Body.
            if (DataContext is SmtpEmailSenderViewModel vm)
                vm.GetHtmlBody = GetHtmlFromEditor;
        }
    }
}
