/*
 * Code-behind of the view registered for ReportDesignerViewModel.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Reporting.Wpf.Views
{
    public partial class ReportDesignerView : SimpleView
    {
        public ReportDesignerView()
        {
            InitializeComponent();
        }
    }
}
