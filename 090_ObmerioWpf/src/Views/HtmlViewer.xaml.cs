using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for HtmlViewer.xaml
/// </summary>
public partial class HtmlViewer : SimpleView
{
  /// <summary>
  /// Web page view; all behaviour is declared in its markup.
  /// </summary>
  public HtmlViewer()
  {
    InitializeComponent();
  }
}
