/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.Wpf.Controls
{
    public partial class ValidationSummary : UserControl
    {
        public ValidationSummary()
        {
            InitializeComponent();

        }
    }
}
