using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

/// <summary>
/// One saved grid layout as LayoutManager lists it: the stored file's id, owner and XML, and the
/// title shown in the layout menu.
/// </summary>
public class LayoutItem : ILayoutItem
{
    public Guid Id { get; set; }
    public string? ElementLayout { get; set; }
    public string? ElementName { get; set; }
    public bool IsChecked { get; set; }
    public bool IsDefault { get; set; }
    public bool IsShared { get; set; }
    public string? LayoutTitle { get; set; }
    public string? LayoutName { get; set; }
    public string? UserName { get; set; }
}
