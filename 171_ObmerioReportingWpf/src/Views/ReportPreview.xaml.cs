/*
 * Code-behind of the view registered for ReportPreviewViewModel.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Reporting.Wpf.Views
{
    public partial class ReportPreview : SimpleView
    {
        public ReportPreview()
        {
            InitializeComponent();
        }
    }
}
