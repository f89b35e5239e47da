using System.Windows;

namespace Obmerio.VirtualKeyboards.Wpf.Core;

/// <summary>
/// Event data of a key pressed on the on-screen keyboard.
/// </summary>
public class VirtualKeyPressedEventArgs(RoutedEvent routedEvent, VirtualKey key) : RoutedEventArgs(routedEvent)
{
    public VirtualKey VKey { get; } = key;
}

/// <summary>
/// A key of the on-screen keyboard; Value is what it types.
/// </summary>
public record VirtualKey(string Value);
