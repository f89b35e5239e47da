/*
 * Loads, saves and deletes grid layout templates, which are stored as ".layx" files in the file
 * group whose GroupType is "LayoutTemplates", and turns them into layout items filtered by user
 * and by element key. Init or OnLoadLayouts fills the cached layouts list, and GetLayouts reads
 * that cache, loading it only when it is empty. AddOrInsertAsync clears competing defaults,
 * inserts or updates the file entity, reassigns the view model's GridLayouts from GetLayouts, and
 * stores the layout title as a translation. The file group id is cached in a field that the load,
 * duplicate-check and save paths refresh and that ClearOtherDefaultsAsync reads. Services are
 * resolved from HostManager on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using TranslationSource = Obmerio.Wpf.Primitives.Helpers.TranslationSource;

namespace Obmerio.ZalnoRen.Lite.Core;

public class LayoutManager : ILayoutManager
{
    /// <summary>
    /// Joins element and window names into the ReferenceTable key, so "Grid" and "Main" become
    /// "Grid@Main".
    /// </summary>
    private const char ElementWindowSeparator = '@';
    /// <summary>
    /// Id of the "LayoutTemplates" file group, null until a lookup finds it; while it is null,
    /// ClearOtherDefaultsAsync does nothing.
    /// </summary>
    private int? layoutTemplatesFileGroupId;

    public LayoutManager()
    {
        // Each construction overwrites the static Instance, so it points at the most recently
        // created manager.
        Instance = this;
    }
    public List<ILayoutItem> Layouts
    {
        // Returns a new list on each call, so edits to the returned list don't reach the cache;
        // the setter stores the given list itself.
        get => layouts.ToList();
        set => layouts = value;
    }
    public static LayoutManager Instance { get; set; }
    private List<ILayoutItem> layouts;
    /// <summary>
    /// These properties call HostManager on every access, so each use resolves the service again.
    /// </summary>
    private ITranslationSource L => HostManager.GetService<ITranslationSource>();
    private IFileDataService fileDataService => HostManager.GetService<IFileDataService>();
    private IFileGroupDataService fileGroupDataService => HostManager.GetService<IFileGroupDataService>();
    private ITranslationDataService translationDataService =>
        HostManager.GetService<ITranslationDataService>();
    private ICurrentUser currentUser => HostManager.GetService<ICurrentUser>();

    public async Task OnLoadLayouts()
    {
        if (layouts == null) layouts = new List<ILayoutItem>();

        // The cache is cleared before the group lookup, so a failed lookup leaves it empty rather
        // than stale.
        layouts.Clear();

        var fileGroupResult =
            await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
        if (!fileGroupResult.TryGetData(out FileGroupEntity layoutFileGroup)) return;
        // A missing group yields null here, and the block below is skipped, leaving no layouts
        // loaded.
        layoutTemplatesFileGroupId = layoutFileGroup?.Id;

        if (layoutTemplatesFileGroupId != null)
        {
            // All files are fetched and then filtered in memory by group id and by a
            // case-insensitive ".layx" extension.
            var fileListResult = await fileDataService.GetAllAsync();
            if (fileListResult.TryGetData(out List<FileEntity> result))
                layouts.AddRange(result
                    .Where(f =>
                        f.FileGroupId == layoutTemplatesFileGroupId &&
                        string.Equals(f.FileExtension, ".layx", StringComparison.OrdinalIgnoreCase))
                    .Select(f =>
                    {
                        var elementLayout = ExtractElementLayout(f.FileContent);
                        // The name is built from the file id, so Id 42 gives "Layout_42"; it
                        // doubles as the translation key written by UpsertLayoutTranslationAsync.
                        var magicLayoutName = "Layout_" + f.Id.ToString();
                        var transLayoutName = L?[magicLayoutName];
                        // A lookup that echoes the key back is treated as having no translation.
                        if (string.Equals(transLayoutName, magicLayoutName, StringComparison.Ordinal)) transLayoutName = null;
                        var title = string.IsNullOrWhiteSpace(f.FileTitle) ? f.FileName : f.FileTitle;
                        // The title falls back from translation to FileTitle to FileName; with no
                        // translation and a blank FileTitle, FileName "grid1" becomes the title.
                        var layoutTitle = !string.IsNullOrWhiteSpace(transLayoutName) ? transLayoutName : title;

                        // A null UserName is stored as "", which lets the shared-layout test in
                        // GetLayouts match; IsShared is true for null or empty owners.
                        return new LayoutItem
                        {
                            Id = f.Id,
                            UserName = f.UserName ?? string.Empty,
                            LayoutTitle = layoutTitle,
                            LayoutName = magicLayoutName,
                            ElementName = f.ReferenceTable,
                            IsDefault = f.IsDefault,
                            ElementLayout = elementLayout,
                            IsShared = string.IsNullOrEmpty(f.UserName)
                        };
                    }));
        }
    }

    /// <summary>
    /// Resolves the group id lazily and returns false if no group exists. It returns true only when
    /// a different file (Id not equal to id) in the group has the same user, file name, element key
    /// and exact ".layx" extension.
    /// </summary>
    public async Task<bool> IsDublicateAsync(int id, string userName, string layoutName, string elementName)
    {
        if (layoutTemplatesFileGroupId == null)
        {
            var fileGroupResult =
                await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
            if (fileGroupResult.TryGetData(out FileGroupEntity layoutFileGroup))
                layoutTemplatesFileGroupId = layoutFileGroup?.Id;

            if (layoutTemplatesFileGroupId == null) return false;
        }

        var anyResult = await fileDataService.AnyAsync(w => w.Id != id &&
                                                            w.FileGroupId == layoutTemplatesFileGroupId &&
                                                            w.UserName == userName &&
                                                            w.FileName == layoutName &&
                                                            w.ReferenceTable == elementName &&
                                                            w.FileExtension == ".layx");

        // An unsuccessful query result counts as no duplicate.
        return anyResult.TryGetData(out bool isDublicate) && isDublicate;
    }

    /// <summary>
    /// Inserts when selectedGridLayout.Id is 0 and updates otherwise. Failures inside the add or
    /// update step are reported through OnNotify instead of being thrown.
    /// </summary>
    public async Task AddOrInsertAsync(IPersistenceCrudViewModel persistenceCrudViewModel,
        ILayoutItem selectedGridLayout, string elementName,
        string windowName, string elementXml, string windowXml,
        Action<ILayoutItem> layoutSaved, Action<ILayoutItem> layoutUpdated)
    {
        var fileGroupResult =
            await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
        // A failed group query returns with no notification, whereas a missing group below reports
        // an error.
        if (!fileGroupResult.TryGetData(out FileGroupEntity layoutFileGroup)) return;
        layoutTemplatesFileGroupId = layoutFileGroup?.Id;

        if (layoutTemplatesFileGroupId == null)
        {
            persistenceCrudViewModel.OnNotify(L["DbUpdateExceptionMessage"], MessageTypes.Error);
            return;
        }

        // Shared layouts are saved with an empty owner, which matches the IsShared rule used when
        // loading.
        var userName = selectedGridLayout.IsShared ? "" : currentUser.UserName;
        var layoutName = selectedGridLayout.LayoutName;
        var layoutTitle = selectedGridLayout.LayoutTitle;
        var ext = ".layx";
        // A null XML string gives empty content and a FileSize of 0.
        var layoutBytes = elementXml == null ? [] : Encoding.UTF8.GetBytes(elementXml);
        // Built with the same helper that GetLayouts uses, so keys written here match the keys
        // read there; a blank elementName gives an empty key.
        var referenceElementName = FormatElementKey(elementName, windowName);

        // This runs before the duplicate check, so other defaults for the same owner and key are
        // already cleared when a duplicate later stops the save.
        if (selectedGridLayout.IsDefault)
            await ClearOtherDefaultsAsync(selectedGridLayout.Id, userName, referenceElementName);

        if (selectedGridLayout.Id == 0)
        {
            // Passing id 0 makes every existing file with the same name, owner and key count as a
            // duplicate.
            var isDublicate = await IsDublicateAsync(0, userName, layoutName, referenceElementName);
            if (isDublicate)
            {
                persistenceCrudViewModel.OnNotify(L["DbUpdateExceptionMessage"], MessageTypes.Error);
                return;
            }

            var entity = new FileEntity
            {
                FileGroupId = layoutTemplatesFileGroupId,
                FileName = layoutName,
                FileTitle = layoutTitle,
                FileDescription = "Layout Template",
                FileExtension = ext,
                MimeType = "application/xml",
                FileSize = layoutBytes.Length,
                FileContent = layoutBytes,
                ReferenceTable = referenceElementName,
                ReferenceId = null,
                UserName = userName,
                IsDefault = selectedGridLayout.IsDefault,
                DisplayOrder = selectedGridLayout.IsDefault ? 0 : null,
                ThumbnailContent = null
            };

            try
            {
                // The entity returned by AddAsync carries the new Id, which is used to find the
                // saved item below.
                var addResult = await fileDataService.AddAsync(entity);
                if (addResult.TryGetData(out FileEntity result))
                {
                    persistenceCrudViewModel.OnNotify(L["SaveSuccessMessage"], MessageTypes.OK);
                    await persistenceCrudViewModel.OnDataAction(DataActionType.Create, result);

                    // Refresh layouts on the view model
                    persistenceCrudViewModel.GridLayouts = await GetLayouts(windowName, elementName);
                    // If the refreshed list lacks the new Id, a fresh "Layout_New" item is used,
                    // and its name and title are what get upserted as a translation.
                    var newlyAdded = persistenceCrudViewModel.GridLayouts.FirstOrDefault(w => w.Id == result.Id)
                                     ?? NewLayout();
                    await UpsertLayoutTranslationAsync(newlyAdded);

                    layoutSaved?.Invoke(newlyAdded);
                }
            }
            catch (Exception e)
            {
                persistenceCrudViewModel.OnNotify(L["SaveFailedMessage"], MessageTypes.Error);
            }
        }
        else
        {
            // If the entity can't be read or is null, the update branch ends without any message.
            var fileEntityResult = await fileDataService.GetByIdAsync(selectedGridLayout.Id);
            if (fileEntityResult.TryGetData(out FileEntity entity) && entity != null)
            {
                // The entity's own Id is excluded so that it doesn't match itself.
                var isDublicate = await IsDublicateAsync(entity.Id, userName, layoutName, referenceElementName);
                if (isDublicate)
                {
                    persistenceCrudViewModel.OnNotify(L["DbUpdateExceptionMessage"], MessageTypes.Error);
                    return;
                }

                // Update existing entity
                entity.FileGroupId = layoutTemplatesFileGroupId;
                entity.FileName = layoutName;
                entity.FileTitle = layoutTitle;
                entity.FileExtension = ext;
                entity.MimeType = "application/xml";
                entity.FileContent = layoutBytes;
                entity.FileSize = layoutBytes.Length;
                // Modification time is recorded in UTC.
                entity.FileModificationTime = DateTime.UtcNow;
                entity.ReferenceTable = referenceElementName;
                entity.UserName = userName;
                entity.IsDefault = selectedGridLayout.IsDefault;
                entity.DisplayOrder = selectedGridLayout.IsDefault ? 0 : null;

                try
                {
                    // The update's returned result isn't inspected; only an exception leads to the
                    // failure message.
                    await fileDataService.UpdateAsync(entity.Id, entity);
                    persistenceCrudViewModel.OnNotify(L["UpdateSuccessMessage"], MessageTypes.OK);

                    await persistenceCrudViewModel.OnDataAction(DataActionType.Update, entity);
                    persistenceCrudViewModel.GridLayouts = await GetLayouts(windowName, elementName);
                    var updated = persistenceCrudViewModel.GridLayouts.FirstOrDefault(w => w.Id == entity.Id)
                                  ?? NewLayout();
                    await UpsertLayoutTranslationAsync(updated);

                    layoutUpdated?.Invoke(updated);
                }
                catch (Exception e)
                {
                    persistenceCrudViewModel.OnNotify(L["UpdateFailedMessage"], MessageTypes.Error);
                }
            }
        }
    }

    /// <summary>
    /// On a successful delete the whole cache is reloaded before the callback runs; an unreadable
    /// delete result returns without any message.
    /// </summary>
    public async Task RemoveLayout(IPersistenceCrudViewModel persistenceCrudViewModel, int id, Action layoutRemoved)
    {
        try
        {
            var deleteResult = await fileDataService.DeleteAsync(id);
            if (!deleteResult.TryGetData(out bool success)) return;
            if (success)
            {
                persistenceCrudViewModel.OnNotify(L["DeleteSuccessMessage"], MessageTypes.OK);
                await OnLoadLayouts();

                layoutRemoved?.Invoke();
            }
            else
            {
                persistenceCrudViewModel.OnNotify(L["DeleteFailedMessage"], MessageTypes.Error);
            }
        }
        catch (Exception e)
        {
            persistenceCrudViewModel.OnNotify(L["DeleteFailedMessage"], MessageTypes.Error);
        }
    }

    /// <summary>
    /// The "new layout" entry comes first when the "Layouts" permission is granted, followed by
    /// cached items owned by the current user or shared ("") whose ElementName equals the element
    /// key. Load errors are swallowed, so the result may hold only that first entry.
    /// </summary>
    public async Task<List<ILayoutItem>> GetLayouts(string windowName, string elementName)
    {
        var items = new List<ILayoutItem>();
        if (PermissionSource.Instance["Layouts"])
            items.Add(NewLayout());

        if (layouts == null) layouts = new List<ILayoutItem>();

        // The cache is reloaded only when it is empty; a non-empty cache is used as it is.
        if (layouts.Count == 0)
        {
            try
            {
                await OnLoadLayouts();
            }
            catch
            {
                // ignored
            }
        }

        var elementKey = FormatElementKey(elementName, windowName);
        var layoutItems = layouts
            .Where(w => (w.UserName == currentUser.UserName || w.UserName == "") && w.ElementName == elementKey)
            .ToList();
        items.AddRange(layoutItems);
        return items;
    }

    public ILayoutItem NewLayout()
    {
        return LayoutNew();
    }

    /// <summary>
    /// Id 0 marks the item as unsaved, which sends it down the insert path of AddOrInsertAsync. The
    /// title is read from TranslationSource.Instance, not from the L property.
    /// </summary>
    public static ILayoutItem LayoutNew()
    {
        return new LayoutItem
        {
            Id = 0,
            LayoutTitle = TranslationSource.Instance["Layout_New"],
            LayoutName = "Layout_New",
            IsChecked = true
        };
    }

    public async Task Init()
    {
        await OnLoadLayouts();
    }
    /// <summary>
    /// Null or empty content gives an empty string.
    /// </summary>
    private static string ExtractElementLayout(byte[] fileContent)
    {
        if (fileContent == null || fileContent.Length == 0)
            return string.Empty;

        // Always assume UTF8
        return Encoding.UTF8.GetString(fileContent);
    }

    /// <summary>
    /// Examples: ("Grid", "Main") gives "Grid@Main", ("Grid", " ") gives "Grid", and a blank
    /// elementName gives "".
    /// </summary>
    private static string FormatElementKey(string elementName, string windowName)
    {
        if (String.IsNullOrWhiteSpace(elementName)) return string.Empty;

        if (String.IsNullOrWhiteSpace(windowName)) return elementName;

        return $"{elementName}{ElementWindowSeparator}{windowName}";
    }

    /// <summary>
    /// Resets IsDefault and DisplayOrder on other ".layx" files in the group that share the
    /// reference key and owner. An empty userName matches files whose owner is null or empty. Each
    /// change is saved by its own awaited update.
    /// </summary>
    private async Task ClearOtherDefaultsAsync(int currentId, string userName, string referenceTable)
    {
        if (layoutTemplatesFileGroupId == null) return;

        var fileListResult = await fileDataService.GetAllAsync();
        if (!fileListResult.TryGetData(out List<FileEntity> entities)) return;

        var duplicateDefaults = entities.Where(w =>
                w.FileGroupId == layoutTemplatesFileGroupId &&
                w.Id != currentId &&
                w.ReferenceTable == referenceTable &&
                w.FileExtension == ".layx" &&
                (string.IsNullOrEmpty(userName) ? string.IsNullOrEmpty(w.UserName) : w.UserName == userName) &&
                w.IsDefault)
            .ToList();

        foreach (var entity in duplicateDefaults)
        {
            entity.IsDefault = false;
            entity.DisplayOrder = null;
            await fileDataService.UpdateAsync(entity.Id, entity);
        }
    }

    private async Task UpsertLayoutTranslationAsync(ILayoutItem layoutItem)
    {
        if (layoutItem == null) return;
        // Blank names or titles are skipped, so no empty translation key or value is written.
        if (string.IsNullOrWhiteSpace(layoutItem.LayoutName) || string.IsNullOrWhiteSpace(layoutItem.LayoutTitle)) return;

        if (L == null) return;
        // Translations are stored per culture, and without a culture name nothing is written.
        var cultureName = L.CurrentCulture?.Name;
        if (string.IsNullOrWhiteSpace(cultureName)) return;

        var translationKey = layoutItem.LayoutName.Trim();
        var translationValue = layoutItem.LayoutTitle.Trim();
        // When the title equals the key, as with an untranslated "Layout_New", no translation row
        // is written.
        if (string.Equals(translationKey, translationValue, StringComparison.Ordinal)) return;

        var existingResult =
            await translationDataService.FirstOrDefaultAsync(w =>
                w.CultureName == cultureName && w.TranslationKey == translationKey);
        // A failed query writes nothing, while a successful query returning null leads to an
        // insert.
        if (!existingResult.TryGetData(out TranslationEntity existing)) return;

        if (existing == null)
        {
            await translationDataService.AddAsync(new TranslationEntity
            {
                CultureName = cultureName,
                TranslationKey = translationKey,
                TranslationValue = translationValue
            });
            return;
        }

        // An unchanged value skips the update call.
        if (string.Equals(existing.TranslationValue, translationValue, StringComparison.Ordinal)) return;

        existing.TranslationValue = translationValue;
        await translationDataService.UpdateAsync(existing.Id, existing);
    }
}
