using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for LayoutSettingsView.xaml
/// </summary>
public partial class LayoutSettingsView : SimpleView
{
  /// <summary>
  /// Layout settings view; all behaviour is declared in its markup.
  /// </summary>
  public LayoutSettingsView()
  {
    InitializeComponent();
  }
}
