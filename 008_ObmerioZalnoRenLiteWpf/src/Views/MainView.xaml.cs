using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Wpf.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Plain UserControl shown for MainViewModel through the module's template mapping.
        /// </summary>
        public MainView()
        {
            InitializeComponent();
        }
    }
}
