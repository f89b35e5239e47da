using System.Windows.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for FlowDocumentView.xaml
/// </summary>
public partial class FlowDocumentView : UserControl
{
  /// <summary>
  /// Host for flowing documents; all behaviour is declared in its markup.
  /// </summary>
  public FlowDocumentView()
  {
    InitializeComponent();
  }
}
