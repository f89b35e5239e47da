/*
 * Code-behind for the Analyzes view, a ListOfView that only loads its XAML content;
 * AnalyzesWpfModule pairs it with AnalyzesViewModel.
 */
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.Views
{
    /// <summary>
    /// Interaction logic for Analyzes.xaml
    /// </summary>
    public partial class Analyzes : ListOfView
    {
        public Analyzes()
        {
            InitializeComponent();
        }
    }
}
