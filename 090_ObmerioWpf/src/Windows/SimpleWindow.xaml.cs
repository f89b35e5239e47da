/*
 * A themed window whose XAML language follows the current culture, so bindings format numbers and
 * dates for that culture.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Markup;

using DevExpress.Xpf.Core;

using Notification.Wpf.Controls;

using Obmerio.Wpf.Abstractions;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// Interaction logic for SimpleWindow.xaml
/// </summary>
public partial class SimpleWindow : ThemedWindow
{
  public SimpleWindow()
  {
    InitializeComponent();
    Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
  }
}
