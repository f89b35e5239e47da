namespace Obmerio.Wpf.Abstractions.Services;

/// <summary>
/// The login window the start shows before the main window: named, given its view model, shown and closed.
/// </summary>
public interface ILoginWindow : IWindow
{
    string Name { get; set; }
}
