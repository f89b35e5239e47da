/*
 * Saves, loads, deletes and applies named DevExpress grid and window layouts for a CRUD view, with
 * storage handled by the ILayoutManager service. The first time a grid is loaded, its layout and
 * the window's are captured as XML, so a layout item with an empty Id can later restore that
 * starting state. Loading fetches GridLayouts for a window and grid and applies the preferred
 * default, and ApplyGridLayout marks whichever item it applied as selected. Layouts pass through
 * UTF-8 XML strings in both directions.
 */
using System.Text;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Wpf.ViewModels;
 
public abstract class PersistenceCrudViewModel : CrudViewModel, IPersistenceCrudViewModel
{
    /// <summary>
    /// Resolved from HostManager on each access rather than stored.
    /// </summary>
    public ILayoutManager LayoutManager => HostManager.GetService<ILayoutManager>();
    public PersistenceCrudViewModel()
    {
        SaveLayoutCommand = new AsyncCommand<object>(OnSaveLayout);
        LoadLayoutCommand = new AsyncCommand<object>(async (p)=>await OnLoadLayout(p));
        DeleteLayoutCommand = new AsyncCommand<object>(OnDeleteLayout);
        // Assigned to the field, not the property, so the setter, which walks GridLayouts, does
        // not run before any list has been loaded.
        selectedGridLayout = LayoutManager.NewLayout();
    }

    public IAsyncCommand SaveLayoutCommand { get; }

    public async Task OnSaveLayout(object p)
    {

        // The command parameter is an element inside a CrudView. Its enclosing window and the
        // first GridControl in the view are the targets of the save.
        var elem = (p as FrameworkElement);
        var view = elem.TryFindParent<CrudView>();
        var win = view.TryFindParent<ThemedWindow>();
        var gridControls = view.FindChildren<GridControl>();
        var gridView = gridControls.FirstOrDefault();
        var elementName = gridView.Name;
        var windowName = win.Name;
        using var gridStream = new MemoryStream();
        gridView.SaveLayoutToStream(gridStream);

        using var winStream = new MemoryStream();
        win.SaveLayoutToStream(winStream);
        // The window and the grid are serialized separately, so a stored layout carries both XML
        // strings.
        string windowXml = GetXmlFromStream(winStream);
        string elementXml = GetXmlFromStream(gridStream);

        // Nothing is saved while no layout is selected.
        if (SelectedGridLayout is not null)
        {
            // Both callbacks re-apply the layout item they receive, which also makes it the
            // selected item.
            await LayoutManager.AddOrInsertAsync(this, SelectedGridLayout, elementName, windowName, elementXml, windowXml,
                layoutItem =>
                {
                    ApplyGridLayout(win, gridView, layoutItem);
                }, async layoutItem =>
                {
                    ApplyGridLayout(win, gridView, layoutItem);
                }
            );
        }

    }

    /// <summary>
    /// Rewinds the source before copying, so the whole written content is read wherever the writer
    /// left the position. The bytes are then decoded as UTF-8, matching the encoding
    /// ApplyGridLayout uses to restore.
    /// </summary>
    private string GetXmlFromStream(Stream stream)
    {
        using var ms = new MemoryStream();
        stream.Position = 0;
        stream.CopyTo(ms);
        return Encoding.UTF8.GetString(ms.ToArray());
    }

    /// <summary>
    /// Accepts a ThemedWindow, a CrudView, or another element whose Tag holds a layout Guid. For
    /// the first two it fetches stored layouts and applies the default; for the third it applies
    /// the layout from the current GridLayouts whose Id matches the Tag. With elName set, only the
    /// grid of that name is handled, and First throws if no grid has that name.
    /// </summary>
    public async Task OnLoadLayout(object obj, string elName = null)
    {
        if (obj is ThemedWindow)
        {
            var win = obj as ThemedWindow;
            var gridViews = win.FindChildren<GridControl>();
            if (gridViews.Any())
            {
                if (!string.IsNullOrEmpty(elName))
                {
                    gridView = gridViews.First(w => w.Name == elName);
                    EnsureInitialLayoutsCaptured(win, gridView);
                    var elementName = gridView.Name;
                    var windowName = win.Name;
                    GridLayouts = await LayoutManager.GetLayouts(windowName, elementName);
                    ApplyDefaultLayout(win, gridView);
                }
                else
                {
                    // GridLayouts is replaced for each grid, so after the loop it holds the list
                    // of the last grid, and gridView points at that grid too.
                    foreach (var grid in gridViews)
                    {
                        gridView = grid;
                        EnsureInitialLayoutsCaptured(win, gridView);
                        var elementName = gridView.Name;
                        var windowName = win.Name;
                        GridLayouts = await LayoutManager.GetLayouts(windowName, elementName);
                        ApplyDefaultLayout(win, gridView);
                    }
                }
            }
        }
        else if (obj is CrudView)
        {
            var view = obj as CrudView;
            var win = view.TryFindParent<ThemedWindow>();
            var gridViews = view.FindChildren<GridControl>();
            if (gridViews.Any())
            {
                if (!string.IsNullOrEmpty(elName))
                {
                    gridView = gridViews.First(w => w.Name == elName);
                    EnsureInitialLayoutsCaptured(win, gridView);
                    var elementName = gridView.Name;
                    var windowName = win.Name;
                    GridLayouts = await LayoutManager.GetLayouts(windowName, elementName);
                    ApplyDefaultLayout(win, gridView);
                }
                else
                {
                    foreach (var grid in gridViews)
                    {
                        gridView = grid;
                        EnsureInitialLayoutsCaptured(win, gridView);
                        var elementName = gridView.Name;
                        var windowName = win.Name;
                        GridLayouts = await LayoutManager.GetLayouts(windowName, elementName);
                        ApplyDefaultLayout(win, gridView);
                    }
                }
            }
        }
        else
        {
            // No layouts are fetched in this branch, so GridLayouts must already hold the list
            // that the Tag's Guid refers to.
            var elem = (obj as FrameworkElement);
            var view = elem.TryFindParent<CrudView>();
            var win = view.TryFindParent<ThemedWindow>();
            var gridViews = view.FindChildren<GridControl>();
            if (gridViews.Any())
            {
                if (!string.IsNullOrEmpty(elName))
                {
                    gridView = gridViews.First(w => w.Name == elName);
                    EnsureInitialLayoutsCaptured(win, gridView);
                    var elementName = gridView.Name;
                    var layoutId = (Guid)elem.Tag;
                    var currentLayout = GridLayouts.FirstOrDefault(w => w.Id == layoutId);
                    if (currentLayout is not null)
                    {
                        ApplyGridLayout(win, gridView, currentLayout);
                    }
                }
                else
                {
                    foreach (var grid in gridViews)
                    {
                        gridView = grid;
                        EnsureInitialLayoutsCaptured(win, gridView);
                        var elementName = gridView.Name;
                        var layoutId = (Guid)elem.Tag;
                        var currentLayout = GridLayouts.FirstOrDefault(w => w.Id == layoutId);
                        if (currentLayout is not null)
                        {
                            ApplyGridLayout(win, gridView, currentLayout);
                        }

                    }
                }
            }
        }
        await Task.CompletedTask;
    }

    /// <summary>
    /// Stores the untouched layouts before any saved layout is applied, so the empty-Id item has a
    /// starting state to return to.
    /// </summary>
    private void EnsureInitialLayoutsCaptured(ThemedWindow win, GridControl gridView)
    {
        if (win is null || gridView is null) return;
        // The key joins grid and window names, for example grid Orders in window Main gives
        // Orders@Main. ApplyDefaultLayout matches stored ElementName values against the same form.
        var elementName = gridView.Name + "@" + win.Name;
        // The window layout is captured once per view model, while each grid is captured once per
        // key.
        if (initialWindowLayoutXml is not null && initialGridLayoutsXml.ContainsKey(elementName)) return;
        try
        {
            if (initialWindowLayoutXml is null)
            {
                using var winStream = new MemoryStream();
                win.SaveLayoutToStream(winStream);
                initialWindowLayoutXml = GetXmlFromStream(winStream);
            }

            // If serialization throws, the key stays absent and the capture is tried again on the
            // next load.
            using var gridStream = new MemoryStream();
            gridView.SaveLayoutToStream(gridStream);
            initialGridLayoutsXml[elementName] = GetXmlFromStream(gridStream);
        }
        catch (Exception ex)
        {
            //ignored
        }
    }

    /// <summary>
    /// Targets the first grid in the view that contains the command parameter, matching
    /// OnSaveLayout.
    /// </summary>
    public async Task OnDeleteLayout(object obj)
    {
        var elem = (obj as FrameworkElement);
        var view = elem.TryFindParent<CrudView>();
        var win = view.TryFindParent<ThemedWindow>();
        var gridControls = view.FindChildren<GridControl>();
        var gridView = gridControls.FirstOrDefault();
        var elementName = gridView.Name;
        var windowName = win.Name;
        // An item with an empty Id stands for the captured starting layout and is never removed.
        if (SelectedGridLayout.Id == Guid.Empty) return;
        await LayoutManager.RemoveLayout(this, SelectedGridLayout.Id, () =>
        {
            // After removal, the list is reloaded and the default reapplied on the thread pool,
            // using the window and grid names captured before the call.
            Task.Run(async () =>
            {
                var gridLayouts = await LayoutManager.GetLayouts(windowName, elementName);
                GridLayouts = gridLayouts;
                ApplyDefaultLayout(win, gridView);
            });
        });

    }

    /// <summary>
    /// Picks a layout by precedence: first the current user's default for this grid@window key,
    /// then a default with an empty UserName, then the item with an empty Id. If none of these
    /// exists, nothing is applied.
    /// </summary>
    private void ApplyDefaultLayout(ThemedWindow win, GridControl elem)
    {
        var elementName = elem.Name;
        var windowName = win.Name;
        var elementKey = elementName + "@" + windowName;
        var currentLayout =
        GridLayouts.FirstOrDefault(w => w.UserName == CurrentUser.UserName && w.ElementName == elementKey && w.IsDefault);
        if (currentLayout is null)
        {
            currentLayout =
            GridLayouts.FirstOrDefault(w => w.UserName == "" && w.ElementName == elementKey && w.IsDefault);
        }
        if (currentLayout is null)
        {
            currentLayout =
            GridLayouts.FirstOrDefault(w => w.Id == Guid.Empty);
        }
       
        if (currentLayout is not null)
        {
            ApplyGridLayout(win, elem, currentLayout);
        }
    }
    /// <summary>
    /// A stored item restores only the grid from its ElementLayout. The empty-Id item restores the
    /// captured window layout and then this grid's captured layout. Restore failures are swallowed,
    /// and the item becomes selected either way.
    /// </summary>
    private void ApplyGridLayout(ThemedWindow win, GridControl elem, ILayoutItem layoutItem)
    {
        if(layoutItem.Id != Guid.Empty)
        {
            try
            {
                if (!string.IsNullOrEmpty(layoutItem.ElementLayout))
                {
                    var wBytes = Encoding.UTF8.GetBytes(layoutItem.ElementLayout);
                    var winStream = new MemoryStream(wBytes);
                    elem.RestoreLayoutFromStream(winStream);
                }
            }
            catch (Exception ex)
            {
                //ignored
            }
        }
        else
        {
            try
            {
                if (win is not null && !string.IsNullOrEmpty(initialWindowLayoutXml))
                {
                    var restoreBytes = Encoding.UTF8.GetBytes(initialWindowLayoutXml);
                    win.RestoreLayoutFromStream(new MemoryStream(restoreBytes));
                }
                if (elem is not null)
                {
                    // Uses the same grid@window key under which EnsureInitialLayoutsCaptured
                    // stored the XML.
                    var key = elem.Name + "@" + win.Name;
                    var gridXml = initialGridLayoutsXml.ContainsKey(key) ? initialGridLayoutsXml[key] : null;
                    if (!string.IsNullOrEmpty(gridXml))
                    {
                        var gridBytes = Encoding.UTF8.GetBytes(gridXml);
                        elem.RestoreLayoutFromStream(new MemoryStream(gridBytes));
                    }
                }
            }
            catch (Exception ex)
            {
                //ignored
            }
            
        }

        SelectedGridLayout = layoutItem;

    }

    public IAsyncCommand LoadLayoutCommand { get; }

    public IAsyncCommand DeleteLayoutCommand { get; }

    private ILayoutItem selectedGridLayout;
    /// <summary>
    /// The comparison is by reference, so only the same instance is checked. An equal item from a
    /// freshly fetched list stays unchecked until it is itself selected.
    /// </summary>
    public ILayoutItem SelectedGridLayout
    {
        get => selectedGridLayout;
        set
        {
            SetProperty(ref selectedGridLayout, value);
            GridLayouts.ForEach(f => f.IsChecked = f == selectedGridLayout);
        }
    }

    private List<ILayoutItem> gridLayouts;
    /// <summary>
    /// Set by OnLoadLayout to the grid it handled last; derived classes can reach it.
    /// </summary>
    protected GridControl gridView;
    /// <summary>
    /// Shared by every grid in the window; null until the first successful capture.
    /// </summary>
    private string initialWindowLayoutXml;
    private readonly Dictionary<string, string> initialGridLayoutsXml = new();

    public List<ILayoutItem> GridLayouts
    {
        get => gridLayouts;
        set
        {
            SetProperty(ref gridLayouts, value);
        }
    }
}
