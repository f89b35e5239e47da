/*
 * Attached properties for styling DevExpress grid column headers from XAML. GridColumnHeaders
 * stores per-element horizontal and vertical header alignment and a GridColHeaderBrushes object,
 * which carries three brushes, for the normal, mouse-over and pressed header states. Nothing in
 * this file reads these values or has a change callback; they only hold what is assigned.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Media;

namespace Obmerio.Wpf.Helpers
{
    /// <summary>
    /// Deriving from DependencyObject lets instances hold the brushes as dependency property
    /// values, so they can be targets of bindings and resources in XAML.
    /// </summary>
    public class GridColHeaderBrushes : DependencyObject
    {
        /// <summary>
        /// Registered as attached yet also exposed through instance wrappers; the default is null,
        /// meaning no brush until one is assigned.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.RegisterAttached(
            "Background",
            typeof(Brush),
            typeof(GridColHeaderBrushes),
            new UIPropertyMetadata(null));

        public Brush Background
        {
            // Wrappers call GetValue and SetValue directly, so bindings and styles that set the
            // property go around them.
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public static readonly DependencyProperty MouseOverProperty = DependencyProperty.RegisterAttached(
            "MouseOver",
            typeof(Brush),
            typeof(GridColHeaderBrushes),
            new UIPropertyMetadata(null));

        public Brush MouseOver
        {
            get { return (Brush)GetValue(MouseOverProperty); }
            set { SetValue(MouseOverProperty, value); }
        }

        public static readonly DependencyProperty MousePressedProperty = DependencyProperty.RegisterAttached(
            "MousePressed",
            typeof(Brush),
            typeof(GridColHeaderBrushes),
            new UIPropertyMetadata(null));

        public Brush MousePressed
        {
            get { return (Brush)GetValue(MousePressedProperty); }
            set { SetValue(MousePressedProperty, value); }
        }
    }

    public static class GridColumnHeaders
    {
        /// <summary>
        /// No metadata is given, so the default is null and nothing reacts when the value changes.
        /// </summary>
        public static readonly DependencyProperty HeaderBackgroundsProperty = DependencyProperty.RegisterAttached(
            "HeaderBackgrounds",
            typeof(GridColHeaderBrushes),
            typeof(GridColumnHeaders));

        public static GridColHeaderBrushes GetHeaderBackgrounds(DependencyObject obj)
        {
            // Returns null for elements that were never given a brush set.
            return (GridColHeaderBrushes)obj.GetValue(HeaderBackgroundsProperty);
        }

        public static void SetHeaderBackgrounds(DependencyObject obj, GridColHeaderBrushes value)
        {
            obj.SetValue(HeaderBackgroundsProperty, value);
        }

        /// <summary>
        /// Without metadata the default is the enum's zero value, HorizontalAlignment.Left, so
        /// elements that never set it read as Left.
        /// </summary>
        public static readonly DependencyProperty HorizontalHeaderAlignmentProperty = DependencyProperty.RegisterAttached(
            "HorizontalHeaderAlignment",
            typeof(HorizontalAlignment),
            typeof(GridColumnHeaders));

        public static HorizontalAlignment GetHorizontalHeaderAlignment(DependencyObject obj)
        {
            return (HorizontalAlignment)obj.GetValue(HorizontalHeaderAlignmentProperty);
        }

        public static void SetHorizontalHeaderAlignment(DependencyObject obj, HorizontalAlignment value)
        {
            obj.SetValue(HorizontalHeaderAlignmentProperty, value);
        }

        /// <summary>
        /// Likewise defaults to the zero value, VerticalAlignment.Top.
        /// </summary>
        public static readonly DependencyProperty VerticalHeaderAlignmentProperty = DependencyProperty.RegisterAttached(
            "VerticalHeaderAlignment",
            typeof(VerticalAlignment),
            typeof(GridColumnHeaders));

        public static VerticalAlignment GetVerticalHeaderAlignment(DependencyObject obj)
        {
            return (VerticalAlignment)obj.GetValue(VerticalHeaderAlignmentProperty);
        }

        public static void SetVerticalHeaderAlignment(DependencyObject obj, VerticalAlignment value)
        {
            obj.SetValue(VerticalHeaderAlignmentProperty, value);
        }
    }
}
