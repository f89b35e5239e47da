// Stand-in for DevExpress.Xpf.Core (not served here): themed window and message box, splash
// screens, theme settings, simple button, SVG image markup, converters. The theme engine is a
// stand-in: theme names are kept but controls keep the plain WPF look.
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;
using DevExpress.Mvvm;
using DevExpress.Utils.Svg;

namespace DevExpress.Xpf.Core
{
    public class ThemedWindow : Window
    {
        /// <summary>Writes the window position, size and state as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
            => new XElement("ThemedWindow",
                new XAttribute(nameof(Left), Left), new XAttribute(nameof(Top), Top),
                new XAttribute(nameof(Width), Width), new XAttribute(nameof(Height), Height),
                new XAttribute(nameof(WindowState), WindowState)).Save(stream);

        public void RestoreLayoutFromStream(Stream stream)
        {
            var root = XElement.Load(stream);
            double Read(string name, double current) => double.TryParse((string?)root.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : current;
            Left = Read(nameof(Left), Left);
            Top = Read(nameof(Top), Top);
            Width = Read(nameof(Width), Width);
            Height = Read(nameof(Height), Height);
            if (Enum.TryParse<WindowState>((string?)root.Attribute(nameof(WindowState)), out var state))
                WindowState = state;
        }
    }

    public class ThemedMessageBoxParameters
    {
        public ThemedMessageBoxParameters(MessageBoxImage image = MessageBoxImage.None) => Image = image;

        public MessageBoxImage Image { get; }
        /// <summary>
        /// Only Image is read by this stub's Show. AllowTextSelection has no effect, whereas
        /// DevExpress lets the user select and copy the message text when it is true.
        /// </summary>
        public bool AllowTextSelection { get; set; }
        public TimeSpan? TimerTimeout { get; set; }
        public string? TimerFormat { get; set; }
    }

    /// <summary>Message box stand-in over the WPF message box.</summary>
    public static class ThemedMessageBox
    {
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button = MessageBoxButton.OK)
            => Show(title, text, button, MessageBoxImage.None);

        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, MessageBoxImage icon)
            => MessageBox.Show(text, title, button, icon);

        /// <summary>The countdown (TimerTimeout/TimerFormat) is not shown by this stand-in; the box waits for an answer.</summary>
        public static MessageBoxResult Show(string title, string text, MessageBoxButton button, MessageBoxResult defaultResult, ThemedMessageBoxParameters parameters)
            => MessageBox.Show(text, title, button, parameters.Image, defaultResult);
    }

    public class SplashScreenWindow : Window
    {
        public SplashScreenWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;
            Topmost = true;
        }
    }

    public enum SplashScreenClosingMode { Default, OnParentClosed, ManualOnly }
    public enum InputBlockMode { None, Owner, Window, WindowContent }

    /// <summary>Shows one wait window at a time, built from a user control (or window) type.</summary>
    public static class DXSplashScreen
    {
        static Window? window;

        public static bool IsActive => window != null;

        public static void Show<T>(WindowStartupLocation startupLocation = WindowStartupLocation.CenterScreen, Window? owner = null,
            SplashScreenClosingMode closingMode = SplashScreenClosingMode.Default) where T : new()
        {
            Close();
            var content = new T();
            var shown = content as Window ?? new SplashScreenWindow { Content = content };
            shown.WindowStartupLocation = startupLocation;
            shown.Owner = owner;
            if (owner != null && closingMode != SplashScreenClosingMode.ManualOnly)
                owner.Closed += (_, _) => Close();
            window = shown;
            // The window is created and shown on the calling thread, so it stops repainting while
            // that thread is busy. DevExpress runs its splash screen on a thread of its own.
            shown.Show();
        }

        public static void Close()
        {
            var shown = window;
            window = null;
            shown?.Close();
        }
    }

    /// <summary>Shows a splash window bound to a DXSplashScreenViewModel.</summary>
    public class SplashScreenManager
    {
        readonly Func<SplashScreenWindow> create;
        Window? window;

        SplashScreenManager(Func<SplashScreenWindow> create, DXSplashScreenViewModel viewModel) => (this.create, ViewModel) = (create, viewModel);

        public DXSplashScreenViewModel ViewModel { get; }

        public static SplashScreenManager Create(Func<SplashScreenWindow> createSplashScreen, DXSplashScreenViewModel? viewModel = null)
            => new(createSplashScreen, viewModel ?? new DXSplashScreenViewModel());

        /// <summary>Opens the window at once (the startup delay is not waited for here).</summary>
        public void Show(Window? owner = null, WindowStartupLocation startupLocation = WindowStartupLocation.CenterOwner,
            bool trackOwnerPosition = true, InputBlockMode inputBlock = InputBlockMode.None, int startupDelay = 0)
        {
            Close();
            // trackOwnerPosition and inputBlock are ignored as well. The owner stays usable and
            // the window does not follow it when it moves, whereas DevExpress can block the
            // owner's input and keep the splash screen over it. The window is also shown on the
            // calling thread, unlike the separate thread DevExpress uses.
            var shown = create();
            shown.DataContext = ViewModel;
            shown.Owner = owner;
            shown.WindowStartupLocation = owner == null && startupLocation == WindowStartupLocation.CenterOwner ? WindowStartupLocation.CenterScreen : startupLocation;
            window = shown;
            shown.Show();
        }

        public void Close()
        {
            var shown = window;
            window = null;
            shown?.Close();
        }
    }

    public static class ApplicationThemeHelper
    {
        public static string? ApplicationThemeName { get; set; }
    }

    public enum LegacyDefaultTheme { Office2016White, Office2019Colorful }

    public static class CompatibilitySettings
    {
        public static LegacyDefaultTheme LegacyDefaultTheme { get; set; }
        public static bool AllowThemePreload { get; set; }
    }

    public static class Theme
    {
        /// <summary>Theme engine stand-in: there are no palette themes to register.</summary>
        public static void RegisterPredefinedPaletteThemes() { }
    }

    public class SimpleButton : Button { }

    public class BooleanNegationConverter : MarkupExtension, IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is bool b ? !b : value;
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => value is bool b ? !b : value;
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }

    /// <summary>Turns an SVG image into an ImageSource. No SVG renderer is here: the result is a blank image of the SVG's size.</summary>
    public class SvgImageSourceConverter : TypeConverter
    {
        /// <summary>Lets WPF convert SvgImage values wherever an ImageSource is expected.</summary>
        public static void Register()
            => TypeDescriptor.AddAttributes(typeof(SvgImage), new TypeConverterAttribute(typeof(SvgImageSourceConverter)));

        public override bool CanConvertTo(ITypeDescriptorContext? context, Type? destinationType)
            => destinationType == typeof(ImageSource) || base.CanConvertTo(context, destinationType);

        public override object? ConvertTo(ITypeDescriptorContext? context, CultureInfo? culture, object? value, Type destinationType)
            => value is SvgImage svg && destinationType == typeof(ImageSource) ? CreateImage(svg) : base.ConvertTo(context, culture, value, destinationType);

        internal static ImageSource CreateImage(SvgImage? svg)
        {
            double Size(string name) => double.TryParse((string?)svg?.Document.Root?.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 16;
            var image = new DrawingImage(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, Size("width"), Size("height")))));
            image.Freeze();
            return image;
        }
    }

    /// <summary>Markup extension that yields an image from an SVG, given by URI or built by the derived class.</summary>
    public abstract class BaseSvgImageSourceExtension : MarkupExtension
    {
        protected abstract Uri? CreateSvgUri(IServiceProvider provider);

        protected virtual Tuple<Uri, SvgImage>? CreateUriAndImage() => null;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var svg = CreateUriAndImage()?.Item2;
            if (svg == null && CreateSvgUri(serviceProvider) is { } uri && Application.GetResourceStream(uri) is { } resource)
                using (resource.Stream) svg = SvgImage.FromStream(resource.Stream);
            return SvgImageSourceConverter.CreateImage(svg);
        }
    }

    public enum DXMessageBoxStringId { }
    public class DXMessageBoxLocalizer : DevExpress.Utils.Localization.XtraLocalizer<DXMessageBoxStringId> { }
}

// {dx:DXSkinColors.X} is read by XAML as the type X in namespace DXSkinColors: each gives the
// resource key of that theme colour (no theme defines it here, so the element keeps its default).
namespace DevExpress.Xpf.Core.DXSkinColors
{
    public class SecondaryTextBrushExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => new ComponentResourceKey(typeof(SecondaryTextBrushExtension), "SecondaryTextBrush");
    }
}

namespace DevExpress.Xpf.Core.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.Core.ServerMode { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.DataPager { internal static class NamespaceMarker { } }

namespace DevExpress.Mvvm.UI
{
    /// <summary>IMessageBoxService over the themed message box.</summary>
    public class DXMessageBoxService : IMessageBoxService
    {
        public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon)
        {
            var image = icon switch
            {
                MessageIcon.Error => MessageBoxImage.Error,
                MessageIcon.Question => MessageBoxImage.Question,
                MessageIcon.Warning => MessageBoxImage.Warning,
                MessageIcon.Information => MessageBoxImage.Information,
                _ => MessageBoxImage.None
            };
            var buttons = button switch
            {
                MessageButton.OKCancel => MessageBoxButton.OKCancel,
                MessageButton.YesNoCancel => MessageBoxButton.YesNoCancel,
                MessageButton.YesNo => MessageBoxButton.YesNo,
                _ => MessageBoxButton.OK
            };
            return global::DevExpress.Xpf.Core.ThemedMessageBox.Show(caption, messageBoxText, buttons, image) switch
            {
                MessageBoxResult.OK => MessageResult.OK,
                MessageBoxResult.Cancel => MessageResult.Cancel,
                MessageBoxResult.Yes => MessageResult.Yes,
                MessageBoxResult.No => MessageResult.No,
                _ => MessageResult.None
            };
        }
    }
}

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>Keeps the list of behaviors of an element (dxmvvm:Interaction.Behaviors). No behavior here acts on its element, so none is attached to it.</summary>
    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("BehaviorsInternal", typeof(System.Collections.ObjectModel.Collection<Behavior>), typeof(Interaction));

        public static System.Collections.ObjectModel.Collection<Behavior> GetBehaviors(DependencyObject element)
        {
            if (element.GetValue(BehaviorsProperty) is not System.Collections.ObjectModel.Collection<Behavior> behaviors)
                element.SetValue(BehaviorsProperty, behaviors = new());
            return behaviors;
        }
    }

    public abstract class Behavior : DependencyObject { }

    public abstract class Behavior<T> : Behavior where T : DependencyObject { }
}
