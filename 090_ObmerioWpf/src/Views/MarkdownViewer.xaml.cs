using System;
using System.Windows;

using Obmerio.Core.Common;

using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;


namespace Obmerio.Wpf.Views;

/// <summary>
/// Interaction logic for MarkdownViewer.xaml
/// </summary>
public partial class MarkdownViewer : SimpleView
{
  /// <summary>
  /// Initializes a new instance of the <see cref="MarkdownViewer"/> class.
  /// </summary>
  public MarkdownViewer()
  {
    // Content is loaded on Loaded rather than here because the DataContext is not yet set in the
    // constructor.
    InitializeComponent();
    Loaded += OnLoaded;
  }

  private void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Declared outside the try so the catch can still use its translations when conversion fails.
    MarkdownViewerViewModel vm = null;

    try
    {
      vm = DataContext as MarkdownViewerViewModel;
      if (vm == null) return;

      // Ready HTML takes precedence; markdown is converted only when the HTML is blank.
      var html = string.IsNullOrWhiteSpace(vm.Model.Html)
          ? MarkdownHelper.ConvertMarkdownToHtml(vm.Model.Markdown)
          : vm.Model.Html;

      // Blank output leaves the browser at its current address.
      if (string.IsNullOrWhiteSpace(html)) return;

      // UX resilience: data URL avoids temp-file locks
      mdBrowser.Address = HtmlHelper.ToDataUrl(html);
    }
    catch (Exception ex)
    {
      // Falls back to fixed English text when there is no view model or translation source.
      Msg.Error(vm?.L?["MarkdownViewer_ErrorTitle"] ?? "Markdown Viewer",
          vm?.L?["MarkdownViewer_Error_Generic"] ?? "An unexpected error occurred while showing the markdown content.",
          null, ex);
    }
  }
}
