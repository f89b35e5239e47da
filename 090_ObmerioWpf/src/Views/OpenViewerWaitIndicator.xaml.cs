using System.Windows.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for OpenViewerWaitIndicator.xaml
/// </summary>
public partial class OpenViewerWaitIndicator : UserControl
{
  /// <summary>
  /// Wait indicator shown while a viewer opens; all behaviour is declared in its markup.
  /// </summary>
  public OpenViewerWaitIndicator()
  {
    InitializeComponent();
  }
}
