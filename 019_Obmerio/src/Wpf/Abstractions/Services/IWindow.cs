using System.Windows;

namespace Obmerio.Wpf.Abstractions.Services;

/// <summary>
/// A window as the start drives it, without referencing the concrete window type.
/// </summary>
public interface IWindow
{
    string Title { get; set; }
    object DataContext { get; set; }
    double Left { get; set; }
    double Top { get; set; }
    double Width { get; set; }
    double Height { get; set; }

    event RoutedEventHandler Loaded;

    void Show();
    void Hide();
    void Close();
    void BringIntoView();
}
