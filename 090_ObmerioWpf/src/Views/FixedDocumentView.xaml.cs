using System.Windows.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for FixedDocumentView.xaml
/// </summary>
public partial class FixedDocumentView : UserControl
{
  /// <summary>
  /// Host for fixed documents; all behaviour is declared in its markup.
  /// </summary>
  public FixedDocumentView()
  {
    InitializeComponent();
  }
}
