using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

public interface ILayoutManager
{
    /// <summary>
    /// This is the in-memory list filled by OnLoadLayouts or Init.
    /// </summary>
    List<ILayoutItem> Layouts { get; set; }

    /// <summary>
    /// Loads activity Layouts list from the database.
    /// </summary>
    Task OnLoadLayouts();

    /// <summary>
    /// Loads Layouts List.
    /// </summary>
    Task Init();

    /// <summary>
    /// Checks if specific layout is duplicated (already exists).
    /// </summary>
    /// <param name="id"></param>
    /// <param name="userName"></param>
    /// <param name="layoutName"></param>
    /// <param name="elementName"></param>
    /// <returns></returns>
    Task<bool> IsDuplicateAsync(Guid id, string? userName, string layoutName, string elementName);

    /// <summary>
    /// returns a list of sections, used to checks if any section exists
    /// </summary>
    /// <param name="windowName"></param>
    /// <param name="elementName"></param>
    /// <returns></returns>
    Task<List<ILayoutItem>> GetLayouts(string windowName, string elementName);

    /// <summary>
    /// This creates an unsaved item; the caller fills it before AddOrInsertAsync.
    /// </summary>
    ILayoutItem NewLayout();

    /// <summary>
    /// A null selectedGridLayout selects the add path. The callbacks report whether the layout was
    /// saved as new or updated.
    /// </summary>
    Task AddOrInsertAsync(
        IPersistenceCrudViewModel persistenceCrudViewModel,
        ILayoutItem? selectedGridLayout,
        string elementName,
        string windowName,
        string elementXml,
        string windowXml,
        Action<ILayoutItem> layoutSaved,
        Action<ILayoutItem> layoutUpdated);

    /// <summary>
    /// The callback runs after removal so callers can refresh their view.
    /// </summary>
    Task RemoveLayout(IPersistenceCrudViewModel persistenceCrudViewModel, Guid id, Action layoutRemoved);


}
