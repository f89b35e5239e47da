using System.Windows;

namespace Obmerio.Wpf.Abstractions.Services;

/// <summary>
/// The main window as the application starts it: named, given its view model, sized and shown.
/// </summary>
public interface IMainWindow : IWindow
{
    string Name { get; set; }
    object DataContext { get; set; }
    double Width { get; set; }
    double Height { get; set; }

    event RoutedEventHandler Loaded;

    void Show();
}
