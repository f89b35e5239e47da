/*
 * Code-behind for the ZReports viewer, a SimpleView that only loads its XAML; AnalyzesWpfModule
 * pairs it with ZReportsViewModel.
 */
using DevExpress.Xpf.Grid;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.Views
{
    public partial class ZReportsViewer : SimpleView
    {
        public ZReportsViewer()
        {
            InitializeComponent();
        }
    }
}
