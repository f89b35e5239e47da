using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for PdfViewer.xaml
/// </summary>
public partial class PdfViewer : SimpleView
{
  /// <summary>
  /// PDF view; all behaviour is declared in its markup.
  /// </summary>
  public PdfViewer()
  {
    InitializeComponent();
  }
}
