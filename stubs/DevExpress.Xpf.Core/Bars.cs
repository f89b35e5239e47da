// Stand-in for DevExpress.Xpf.Bars (not served here): bar manager, bars, bar items and item links
// as declared in XAML. The manager shows its content; the bars are kept but not drawn.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Bars
{
    public enum BarContainerType { None, Top, Bottom, Left, Right, Floating }
    public enum BarItemDisplayMode { Default, Content, ContentAndGlyph, ContentOnly }

    public class BarManager : ContentControl
    {
        public Collection<Bar> Bars { get; } = new();
        public Collection<BarItem> Items { get; } = new();
        public bool CreateStandardLayout { get; set; }
    }

    public class BarDockInfo
    {
        public BarContainerType ContainerType { get; set; }
    }

    public class Bar : FrameworkContentElement
    {
        public string? Caption { get; set; }
        public BarDockInfo DockInfo { get; set; } = new();
        public Collection<BarItemLinkBase> ItemLinks { get; } = new();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) => Item = item;
        public BarItem Item { get; }
    }

    public class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = Dp.Of<BarItem, object?>(nameof(Content));
        public static readonly DependencyProperty CommandProperty = Dp.Of<BarItem, ICommand?>(nameof(Command));
        public static readonly DependencyProperty CommandParameterProperty = Dp.Of<BarItem, object?>(nameof(CommandParameter));

        public object? Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public ICommand? Command { get => (ICommand?)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object? CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        /// <summary>
        /// Nothing in this stub raises ItemClick or runs Command, because no item is ever drawn or
        /// clicked. In DevExpress, a click on the item raises ItemClick and executes Command with
        /// CommandParameter.
        /// </summary>
        public event EventHandler<ItemClickEventArgs>? ItemClick;
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty = Dp.Of<BarCheckItem, bool?>(nameof(IsChecked), false, twoWay: true);

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public BarItemDisplayMode DisplayMode { get; set; }
    }

    public class BarEditItem : BarItem
    {
        public double EditWidth { get; set; } = double.NaN;
        public BaseEditSettings? EditSettings { get; set; }
    }

    public class BarSubItem : BarItem
    {
        public Collection<BarItemLinkBase> ItemLinks { get; } = new();
    }

    /// <summary>Places the bar item named BarItemName (from the manager's Items) on a bar.</summary>
    public abstract class BarItemLinkBase
    {
        public string? BarItemName { get; set; }
    }

    public class BarButtonItemLink : BarItemLinkBase { }
    public class BarCheckItemLink : BarItemLinkBase { }
    public class BarEditItemLink : BarItemLinkBase { }
    public class BarSplitButtonItemLink : BarItemLinkBase { }
    public class BarSubItemLink : BarItemLinkBase { }

    public enum BarsStringId { }
    public class BarsLocalizer : DevExpress.Utils.Localization.XtraLocalizer<BarsStringId> { }
}

namespace DevExpress.Xpf.Office.UI
{
    public class BarSplitButtonColorEditItem : DevExpress.Xpf.Bars.BarItem { }
}
