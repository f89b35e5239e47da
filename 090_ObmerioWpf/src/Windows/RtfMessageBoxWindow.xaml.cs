/*
 * Shows read-only RTF content in a themed dialog whose buttons are built from ButtonSpec values.
 * Each button keeps its result in Tag, and Button_Click copies that into DialogResult before
 * closing. The constructor installs one OK button, and each SetButtons call replaces the whole
 * set, so presets such as SetConfirmButtonsYesNo can be applied before showing.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.RichEdit;

using Obmerio.Core.Common;

using Obmerio.Wpf.Abstractions;
using Obmerio.Primitives.Helpers;

using WinImaging = System.Windows.Interop.Imaging;

namespace Obmerio.Wpf.Windows;

public partial class RtfMessageBoxWindow : ThemedWindow
{
  private static readonly ITranslationSource L = TranslationSource.Instance;
  /// <summary>
  /// A null DialogResult makes the button close the window without a true or false result.
  /// </summary>
  public readonly record struct ButtonSpec(string Text, bool? DialogResult, bool IsDefault = false, bool IsCancel = false);

  public RtfMessageBoxWindow()
  {
    InitializeComponent();
    PreviewKeyDown += OnPreviewKeyDown;

    // Default preset so window is usable even if callers forget
    SetButtons(new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true, IsCancel: false));
  }

  public void SetButtons(params ButtonSpec[] buttons)
  {
    // Clearing first makes each call replace the buttons rather than add to them.
    ButtonsPanel.Children.Clear();

    // Null or empty input falls back to the single OK button, so the panel is never left empty.
    if (buttons == null || buttons.Length == 0)
      buttons = new[] { new ButtonSpec(L["Common_Button_Ok"], true, IsDefault: true, IsCancel: false) };

    for (int i = 0; i < buttons.Length; i++)
    {
      var spec = buttons[i];

      // The first button gets no margin and each later one an 8-pixel left gap; with two buttons
      // the margins are 0 and 8.
      var btn = new SimpleButton
      {
        Width = 110,
        IsDefault = spec.IsDefault,
        IsCancel = spec.IsCancel,
        Margin = i == 0 ? new Thickness(0) : new Thickness(8, 0, 0, 0),
        Tag = spec.DialogResult,
        Content = new TextBlock { Text = spec.Text }
      };

      btn.Click += Button_Click;
      ButtonsPanel.Children.Add(btn);
    }
  }

  /// <summary>
  /// Convenience preset: No (returns false), Yes (returns true)
  /// </summary>
  public void SetConfirmButtonsYesNo() =>
    SetButtons(
        new ButtonSpec(L["Common_Button_No"], false, IsDefault: false, IsCancel: true),
        new ButtonSpec(L["Common_Button_Yes"], true, IsDefault: true, IsCancel: false));

  public void SetRtf(string rtf)
  {
    rtf ??= string.Empty;
    // A null string loads as an empty document; the text is encoded as UTF-8 bytes.
    using var ms = new MemoryStream(Encoding.UTF8.GetBytes(rtf));
    Editor.LoadDocument(ms, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
    Editor.ReadOnly = true;
  }

  public void SetRtf(byte[] rtf)
  {
    Editor.LoadDocument(rtf, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
    Editor.ReadOnly = true;
  }

  /// <summary>
  /// Sets the window icon using a standard WPF MessageBoxImage.
  /// Example: SetIcon(MessageBoxImage.Information)
  /// </summary>
  public void SetIcon(MessageBoxImage image)
  {
    // Any other value, such as None, clears the icon.
    Icon = image switch
    {
      MessageBoxImage.Error => ToImageSource(SystemIcons.Error),
      MessageBoxImage.Warning => ToImageSource(SystemIcons.Warning),
      MessageBoxImage.Information => ToImageSource(SystemIcons.Information),
      MessageBoxImage.Question => ToImageSource(SystemIcons.Question),
      _ => null
    };
  }

  private static ImageSource ToImageSource(Icon icon) =>
      WinImaging.CreateBitmapSourceFromHIcon(
          icon.Handle,
          Int32Rect.Empty,
          BitmapSizeOptions.FromEmptyOptions());

  private void Button_Click(object sender, RoutedEventArgs e)
  {
    if (sender is SimpleButton b)
    {
      DialogResult = b.Tag as bool?;
      Close();
    }
  }

  private void OnPreviewKeyDown(object sender, KeyEventArgs e)
  {
    // Esc closes the dialog with a negative result
    if (e.Key == Key.Escape)
    {
      // Escape always yields false, even when the cancel button was set to return something else.
      DialogResult = false;
      Close();
    }
  }
}
