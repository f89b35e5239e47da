/*
 * Loads, caches, saves and deletes grid layouts that are stored as `.layx` files in the file group
 * whose type is "LayoutTemplates", and keeps a translation row for each layout's title.
 * OnLoadLayouts reads all files, keeps those in that group with that extension, decodes their
 * UTF-8 content into LayoutItem objects and fills the cached list. GetLayouts filters that cache
 * by user (or shared) and by an "element@window" key. AddOrInsertAsync clears other defaults,
 * inserts or updates the file entity, refreshes the view model's GridLayouts through GetLayouts
 * and then upserts the title translation. The group id is cached in a field shared by these
 * methods.
 */
using System.Text;
using Obmerio.Abstractions.Common;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Repositories;
using Obmerio.Primitives.Helpers;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

public class LayoutManager : ILayoutManager
{
	/// <summary>
	/// Each of these properties asks HostManager for the service on every access instead of holding
	/// a reference.
	/// </summary>
	private ITranslationSource L => HostManager.GetService<ITranslationSource>();
	private IFileRepository fileDataService => HostManager.GetService<IFileRepository>();
	private IFileGroupRepository fileGroupDataService => HostManager.GetService<IFileGroupRepository>();
	private ITranslationRepository translationDataService => HostManager.GetService<ITranslationRepository>();
	private ICurrentUser currentUser => HostManager.GetService<ICurrentUser>();

	/// <summary>
	/// Shared file group for layout template files (type = <c>LayoutTemplates</c>).
	/// </summary>
	private Guid? layoutTemplatesFileGroupId;

	/// <summary>
	/// Every construction overwrites the static Instance, so the most recently built manager is the
	/// one reachable through it.
	/// </summary>
	public LayoutManager()
	{
		Instance = this;
	}

	public static LayoutManager Instance { get; set; }

	/// <summary>
	/// Most recently loaded layouts from <see cref="OnLoadLayouts"/>.
	/// </summary>
	private List<ILayoutItem> layouts;

	public List<ILayoutItem> Layouts
	{
		get
		{
			// Returns a new list each time, so callers cannot change the cache by editing the
			// result.
			return layouts.ToList();
		}
		set { layouts = value; }
	}

	public async Task OnLoadLayouts()
	{
		if (layouts == null)
		{
			layouts = [];
		}
		// The cache is emptied before any lookup, so if the group or the files cannot be read the
		// cache stays empty.
		layouts.Clear();

		var fileGroupResult = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
		if (!fileGroupResult.TryGetData(out var fileGroup))
		{
			return;
		}
		// The group lookup can succeed with no row, leaving the id null and stopping the load
		// below.
		layoutTemplatesFileGroupId = fileGroup?.Id;

		if (!layoutTemplatesFileGroupId.HasValue)
		{
			return;
		}

		// All files are fetched and filtered in memory by group id and a case-insensitive `.layx`
		// extension.
		var fileEntitiesResult = await fileDataService.GetAllAsync();
		if (fileEntitiesResult.TryGetData(out var fileEntities))
		{
			var items = fileEntities
				.Where(f => f.FileGroupId == layoutTemplatesFileGroupId &&
				            string.Equals(f.FileExtension, ".layx", StringComparison.OrdinalIgnoreCase))
				.Select(f =>
				{
					var elementLayout = ExtractElementLayout(f.FileContent);
					// The name is "Layout_" followed by the file id and doubles as the translation
					// key that UpsertLayoutTranslationAsync writes.
					var layoutName = "Layout_" + f.Id.ToString();
					var translatedValue = L?[layoutName];

					// If the translator returns the key itself, there is no translation for
					// the current culture -> fall back to the file title.
					if (string.Equals(translatedValue, layoutName, StringComparison.Ordinal))
					{
						translatedValue = null;
					}
					// Title precedence is translation, then FileTitle, then FileName; for example,
					// with no translation and a blank FileTitle, the FileName is shown.
					var baseTitle = string.IsNullOrWhiteSpace(f.FileTitle) ? f.FileName : f.FileTitle;
					var layoutTitle = string.IsNullOrWhiteSpace(translatedValue) ? baseTitle : translatedValue;

					// A null UserName is stored as an empty string, which is the value GetLayouts
					// matches for shared layouts; IsShared is true when UserName is null or empty.
					return new LayoutItem
					{
						Id = f.Id,
						UserName = f.UserName ?? string.Empty,
						LayoutTitle = layoutTitle,
						LayoutName = layoutName,
						ElementName = f.ReferenceTable,
						IsDefault = f.IsDefault,
						ElementLayout = elementLayout,
						IsShared = string.IsNullOrEmpty(f.UserName)
					};
				}).ToList();

			layouts.AddRange(items);
		}
	}

	public async Task<bool> IsDuplicateAsync(Guid id, string userName, string layoutName, string elementName)
	{
		// Loads the group id lazily when no earlier call has set it; if the lookup fails, the
		// result is "not a duplicate".
		if (!layoutTemplatesFileGroupId.HasValue)
		{
			var template_filegroup = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
			if (!template_filegroup.TryGetData(out var fileGroup))
			{
				return false;
			}
			layoutTemplatesFileGroupId = fileGroup?.Id;
		}
		if (!layoutTemplatesFileGroupId.HasValue)
		{
			return false;
		}
		// A duplicate is another file, with a different id, in the same group with the same user
		// name, file name, element key and `.layx` extension; new layouts pass Guid.Empty, so
		// every matching file counts.
		var result = await fileDataService.AnyAsync(w => w.Id != id && w.FileGroupId == layoutTemplatesFileGroupId
												  && w.UserName == userName && w.FileName == layoutName && w.ReferenceTable == elementName && w.FileExtension == ".layx");
		if (result.TryGetData(out var exists) && exists)
		{
			return true;
		}
		return false;
	}

	public async Task AddOrInsertAsync(IPersistenceCrudViewModel persistenceCrudViewModel,
		ILayoutItem selectedGridLayout, string elementName, string windowName, string elementXml,
		string windowXml, Action<ILayoutItem> layoutSaved, Action<ILayoutItem> layoutUpdated)
	{
		var result = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "LayoutTemplates");
		if (!result.TryGetData(out var fileGroup))
		{
			return;
		}
		layoutTemplatesFileGroupId = fileGroup?.Id;

		if (!layoutTemplatesFileGroupId.HasValue)
		{
			persistenceCrudViewModel.OnNotify(L["DbUpdateExceptionMessage"], MessageTypes.Error);
			return;
		}

		// Shared layouts are saved with an empty user name, private ones with the current user's
		// name.
		string userName = selectedGridLayout.IsShared ? "" : currentUser.UserName;
		var layoutName = selectedGridLayout.LayoutName;
		var layoutTitle = selectedGridLayout.LayoutTitle;
		var extension = ".layx";
		// A null XML is saved as zero-length content.
		byte[] content = elementXml == null ? Array.Empty<byte>() : Encoding.UTF8.GetBytes(elementXml);
		var referenceTable = FormatElementKey(elementName, windowName);

		// Runs before the insert or update, so other defaults for the same user (or shared) and
		// element key are already cleared when this layout is saved as default.
		if (selectedGridLayout.IsDefault)
		{
			await ClearOtherDefaultsAsync(selectedGridLayout.Id, userName, referenceTable);
		}

		// Guid.Empty marks an unsaved layout, as produced by LayoutNew.
		if (selectedGridLayout.Id == Guid.Empty)
		{
			var isDuplicate = await IsDuplicateAsync(Guid.Empty, userName, layoutName, referenceTable);
			if (isDuplicate)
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
				FileExtension = extension,
				MimeType = "application/xml",
				FileSize = content.Length,
				FileContent = content,
				ReferenceTable = referenceTable,
				ReferenceId = null,
				UserName = userName,
				IsDefault = selectedGridLayout.IsDefault,
				DisplayOrder = selectedGridLayout.IsDefault ? 0 : null,
				ThumbnailContent = null
			};
			try
			{
				var fileResult = await fileDataService.AddAsync(entity);
				if (fileResult.TryGetData(out var fileResultEntity))
				{
					persistenceCrudViewModel.OnNotify(L["SaveSuccessMessage"], MessageTypes.Success);
					// Reloads the view model's list and picks the saved layout by id, falling back
					// to a fresh "new layout" item if that id is not among the results.
					persistenceCrudViewModel.GridLayouts = await GetLayouts(windowName, elementName);
					var insertedLayout = persistenceCrudViewModel.GridLayouts.FirstOrDefault(w => w.Id == fileResultEntity.Id) ?? LayoutNew();
					await UpsertLayoutTranslationAsync(insertedLayout);
					layoutSaved?.Invoke(insertedLayout);
				}
			}
			catch (Exception ex)
			{
				persistenceCrudViewModel.OnNotify(L["SaveFailedMessage"], MessageTypes.Error);
			}
		}
		else
		{
			var existing = await fileDataService.GetByIdAsync(selectedGridLayout.Id);
			if (existing.TryGetData(out var entity))
			{
				// A successful lookup that finds no row ends the update without any notification.
				if (entity == null)
				{
					return;
				}

				var isDuplicate = await IsDuplicateAsync(selectedGridLayout.Id, userName, layoutName, referenceTable);
				if (isDuplicate)
				{
					persistenceCrudViewModel.OnNotify(L["DbUpdateExceptionMessage"], MessageTypes.Error);
					return;
				}

				entity.FileGroupId = layoutTemplatesFileGroupId;
				entity.FileName = layoutName;
				entity.FileTitle = layoutTitle;
				entity.FileExtension = extension;
				entity.MimeType = "application/xml";
				entity.FileContent = content;
				entity.FileSize = content.Length;
				// The modification time is set here in UTC, because this entity is an existing
				// file being updated.
				entity.FileModificationTime = DateTime.UtcNow;
				entity.ReferenceTable = referenceTable;
				entity.UserName = userName;
				entity.IsDefault = selectedGridLayout.IsDefault;
				entity.DisplayOrder = selectedGridLayout.IsDefault ? 0 : null;
			}
			else
			{
				return;
			}

			try
			{
				await fileDataService.UpdateAsync(entity.Id, entity);
				persistenceCrudViewModel.OnNotify(L["UpdateSuccessMessage"], MessageTypes.Success);
				persistenceCrudViewModel.GridLayouts = await GetLayouts(windowName, elementName);
				var updatedLayout = persistenceCrudViewModel.GridLayouts.FirstOrDefault(w => w.Id == entity.Id) ?? LayoutNew();
				await UpsertLayoutTranslationAsync(updatedLayout);
				layoutUpdated?.Invoke(updatedLayout);
			}
			catch (Exception ex)
			{
				persistenceCrudViewModel.OnNotify(L["UpdateFailedMessage"], MessageTypes.Error);
			}
		}
	}

	/// <summary>
	/// Uses the cached group id and does nothing if it has not been loaded yet.
	/// </summary>
	private async Task ClearOtherDefaultsAsync(Guid currentId, string userName, string referenceTable)
	{
		if (!layoutTemplatesFileGroupId.HasValue)
		{
			return;
		}

		var result = await fileDataService.GetAllAsync();
		if (result.TryGetData(out var entities))
		{
			// An empty userName matches rows whose UserName is null or empty, otherwise the match
			// is exact; for example, saving a shared default clears only other shared defaults for
			// that element key.
			var others = entities
				.Where(w => w.FileGroupId == layoutTemplatesFileGroupId
							&& w.Id != currentId
							&& w.ReferenceTable == referenceTable
							&& w.FileExtension == ".layx"
							&& ((string.IsNullOrEmpty(userName) ? string.IsNullOrEmpty(w.UserName) : w.UserName == userName)
							&& w.IsDefault))
				.ToList();

			foreach (var other in others)
			{
				other.IsDefault = false;
				other.DisplayOrder = null;
				// Each cleared row is written with its own update call.
				await fileDataService.UpdateAsync(other.Id, other);
			}
		}
	}

	public async Task RemoveLayout(IPersistenceCrudViewModel persistenceCrudViewModel, Guid id, Action layoutRemoved)
	{
		// An unsaved layout has nothing to delete.
		if (id == Guid.Empty)
		{
			return;
		}

		try
		{
			var delete = await fileDataService.DeleteAsync(id);
			if (delete.TryGetData(out var deleted))
			{
				if (deleted)
				{
					persistenceCrudViewModel.OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);

					// Refresh the cached layouts so the removed one is no longer returned.
					await OnLoadLayouts();
					layoutRemoved?.Invoke();
				}
				else
				{
					// A failed delete result (as opposed to a result of false) produces no message
					// at all.
					persistenceCrudViewModel.OnNotify(L["DeleteFailedMessage"], MessageTypes.Error);
				}
			}
		}
		catch (Exception e)
		{
			persistenceCrudViewModel.OnNotify(L["DeleteFailedMessage"], MessageTypes.Error);
		}
	}

	public async Task<List<ILayoutItem>> GetLayouts(string windowName, string elementName)
	{
		var results = new List<ILayoutItem>();
		// When the "Layouts" permission is granted, the list starts with a placeholder for
		// creating a new layout.
		if (PermissionSource.Instance["Layouts"])
		{
			results.Add(NewLayout());
		}

		if (layouts == null)
		{
			layouts = [];
		}

		// The cache is loaded only when it is empty, and load errors are swallowed, leaving
		// whatever was loaded so far.
		if (layouts.Count == 0)
		{
			try
			{
				await OnLoadLayouts();
			}
			catch
			{
			}
		}

		// For example, element "Grid1" in window "Main" gives "Grid1@Main", which must equal the
		// stored ReferenceTable.
		var elementKey = FormatElementKey(elementName, windowName);
		var layoutResult = layouts
			.Where(w => (w.UserName == currentUser.UserName || w.UserName == "") && w.ElementName == elementKey)
			.ToList();
		results.AddRange(layoutResult);
		return results;
	}

	public ILayoutItem NewLayout()
	{
		return LayoutNew();
	}

	/// <summary>
	/// Uses the static TranslationSource.Instance rather than the injected source, so it also works
	/// from static contexts; IsChecked marks it as the selected entry.
	/// </summary>
	public static ILayoutItem LayoutNew() =>
		new LayoutItem
		{
			Id = Guid.Empty,
			LayoutTitle = TranslationSource.Instance["Layout_New"],
			LayoutName = "Layout_New",
			IsChecked = true
		};


	public async Task Init()
	{
		await OnLoadLayouts();
	}

	/// <summary>
	/// Keeps the <c>Translations</c> row keyed by <c>CultureName</c> + <c>TranslationKey</c>
	/// (== <see cref="ILayoutItem.LayoutName"/>) in sync with <see cref="ILayoutItem.LayoutTitle"/>
	/// as the translation tool renders that title.
	/// </summary>
	private async Task UpsertLayoutTranslationAsync(ILayoutItem layoutItem)
	{
		if (layoutItem == null ||
			string.IsNullOrWhiteSpace(layoutItem.LayoutName) ||
			string.IsNullOrWhiteSpace(layoutItem.LayoutTitle))
		{
			return;
		}

		var cultureName = L?.CurrentCulture?.Name;
		if (string.IsNullOrWhiteSpace(cultureName))
		{
			return;
		}

		// Key and value are trimmed before comparing and storing.
		var translationKey = layoutItem.LayoutName.Trim();
		var translationValue = layoutItem.LayoutTitle.Trim();
		// A title equal to its key would be read back as "no translation" by OnLoadLayouts, so
		// nothing is stored for it.
		if (string.Equals(translationKey, translationValue, StringComparison.Ordinal))
		{
			return;
		}

		var found = await translationDataService.FirstOrDefaultAsync(w =>
			w.CultureName == cultureName && w.TranslationKey == translationKey);

		// A failed lookup writes nothing; a successful lookup with no row adds one.
		if (!found.TryGetData(out var translation))
		{
			return;
		}

		if (translation == null)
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
		if (string.Equals(translation.TranslationValue, translationValue, StringComparison.Ordinal))
		{
			return;
		}

		translation.TranslationValue = translationValue;
		await translationDataService.UpdateAsync(translation.Id, translation);
	}

	private static string ExtractElementLayout(byte[] fileContent)
	{
		if (fileContent == null || fileContent.Length == 0)
		{
			// Null and empty content both yield an empty string, so ElementLayout is never null.
			return string.Empty;
		}
		return Encoding.UTF8.GetString(fileContent);
	}

	private const char ElementWindowSeparator = '@';

	/// <summary>
	/// A blank element name yields an empty key, a blank window name yields the element name alone,
	/// and otherwise the two are joined with '@'.
	/// </summary>
	private static string FormatElementKey(string elementName, string windowName)
	{
		if (string.IsNullOrWhiteSpace(elementName))
		{
			return string.Empty;
		}
		if (string.IsNullOrWhiteSpace(windowName))
		{
			return elementName;
		}
		return $"{elementName}{ElementWindowSeparator}{windowName}";
	}
}
