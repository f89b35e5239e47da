/*
 * Names the three chart kinds, with explicit integer values starting at zero.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels
{
    public enum AnalyzeChartTypes
    {
        Bar = 0,
        Line = 1,
        Pie = 2,
    }
}
