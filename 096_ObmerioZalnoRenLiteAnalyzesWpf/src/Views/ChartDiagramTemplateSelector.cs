/*
 * Value converter that turns an AnalyzeChartTypes value into the content of the matching
 * DataTemplate, so a binding can swap the chart diagram whenever the chart type changes.
 */
using Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.Views
{
    public sealed class ChartDiagramTemplateSelector : IValueConverter
    {
        public DataTemplate BarTemplate { get; set; } = null!;
        public DataTemplate LineTemplate { get; set; } = null!;
        public DataTemplate PieTemplate { get; set; } = null!;
        public DataTemplate EmptyTemplate { get; set; } = null!;

        public object? Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // A value that is not an AnalyzeChartTypes, null included, and any enum member other
            // than Bar, Line or Pie, falls back to EmptyTemplate.
            var template = value is AnalyzeChartTypes chartType
                ? chartType switch
                {
                    AnalyzeChartTypes.Bar => BarTemplate,
                    AnalyzeChartTypes.Line => LineTemplate,
                    AnalyzeChartTypes.Pie => PieTemplate,
                    _ => EmptyTemplate
                }
                : EmptyTemplate;

            // LoadContent builds a new element tree on every call; a template left unset yields
            // null.
            return template?.LoadContent();
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture) => throw new NotSupportedException();
    }
}
