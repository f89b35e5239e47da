/*
 * Attaches to a ReportDesigner and hands that control to the view model once the enclosing
 * SimpleView's data context becomes a ReportDesignerViewModel. Until that happens, the view model
 * holds no designer and its commands stay disabled.
 */
using System.Windows;
using DevExpress.Xpf.Reports.UserDesigner;
using Microsoft.Xaml.Behaviors;
using Obmerio.Reporting.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Reporting.Wpf
{
    public class ReportDesignerAPIService : Behavior<ReportDesigner>
    {
        protected override void OnAttached()
        {
            var view = TreeHelper.TryFindParent<SimpleView>(AssociatedObject);
            view.DataContextChanged += new DependencyPropertyChangedEventHandler(View_DataContextChanged);
        }

        private void View_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is SimpleView view)
            {
                var vm = view.DataContext as ReportDesignerViewModel;
                // Any other data context type leaves the designer unassigned.
                vm?.SetReportDesigner(AssociatedObject);
            }
        }
    }
}
