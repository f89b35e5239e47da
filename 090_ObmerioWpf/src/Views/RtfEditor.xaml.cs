using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for RtfEditor.xaml
/// </summary>
public partial class RtfEditor : SimpleView
{
  /// <summary>
  /// Rich text editing view; all behaviour is declared in its markup.
  /// </summary>
  public RtfEditor()
  {
    InitializeComponent();
  }
}
