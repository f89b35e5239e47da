/*
 * Loads the XAML layout of the download progress view.
 */
using System.Windows.Controls;

namespace Obmerio.Updater.Wpf.Views;

public partial class UpdateDownloadView : UserControl
{
    public UpdateDownloadView()
    {
        this.InitializeComponent();
    }
}
