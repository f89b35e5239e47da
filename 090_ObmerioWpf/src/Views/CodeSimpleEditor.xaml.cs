using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for CodeSimpleEditor.xaml
/// </summary>
public partial class CodeSimpleEditor : SimpleView
{
  /// <summary>
  /// Code editing view; all behaviour is declared in its markup.
  /// </summary>
  public CodeSimpleEditor()
  {
    InitializeComponent();
  }
}
