namespace Obmerio.Wpf.Abstractions.Services;

/// <summary>
/// The main window as the application starts it: named, given its view model, sized and shown.
/// </summary>
public interface IMainWindow : IWindow
{
    string Name { get; set; }
}
