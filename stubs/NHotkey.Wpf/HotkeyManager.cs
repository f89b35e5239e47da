// Stand-in for NHotkey.Wpf (not served here): keeps named hotkeys and raises a hotkey's handler for
// its key gesture. The system-wide hotkey registration of Windows is not used; key presses reach
// the manager from the program's own windows.
using System.Windows;
using System.Windows.Input;

namespace NHotkey
{
    public class HotkeyEventArgs(string name) : EventArgs
    {
        public string Name { get; } = name;
        public bool Handled { get; set; }
    }
}

namespace NHotkey.Wpf
{
    public sealed class HotkeyManager
    {
        private readonly Dictionary<string, (Key Key, ModifierKeys Modifiers, EventHandler<HotkeyEventArgs> Handler)> hotkeys = [];

        private HotkeyManager()
        {
            EventManager.RegisterClassHandler(typeof(Window), Keyboard.PreviewKeyDownEvent, new KeyEventHandler(OnPreviewKeyDown));
        }

        public static HotkeyManager Current { get; } = new();

        /// <summary>Registers the hotkey under its name, replacing one of the same name.</summary>
        public void AddOrReplace(string name, Key key, ModifierKeys modifiers, EventHandler<HotkeyEventArgs> handler)
        {
            ArgumentNullException.ThrowIfNull(name);
            ArgumentNullException.ThrowIfNull(handler);
            lock (hotkeys) hotkeys[name] = (key, modifiers, handler);
        }

        /// <summary>Raises the handler of the hotkey registered for this gesture; true when the handler marked it handled.</summary>
        private bool Raise(Key key, ModifierKeys modifiers)
        {
            KeyValuePair<string, (Key Key, ModifierKeys Modifiers, EventHandler<HotkeyEventArgs> Handler)> match;
            lock (hotkeys) match = hotkeys.FirstOrDefault(h => h.Value.Key == key && h.Value.Modifiers == modifiers);
            if (match.Key is null) return false;
            var args = new HotkeyEventArgs(match.Key);
            match.Value.Handler(this, args);
            return args.Handled;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With Alt held, WPF reports the key as Key.System and the pressed key in SystemKey.
            var key = e.Key == Key.System ? e.SystemKey : e.Key;
            if (Raise(key, Keyboard.Modifiers)) e.Handled = true;
        }
    }
}
