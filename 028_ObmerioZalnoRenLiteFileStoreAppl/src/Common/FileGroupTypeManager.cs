/*
 * Builds the localized lists of file group type codes and display names. Both lists fill on first
 * read of either property and refill whenever the culture changes. Load reuses the existing list
 * objects, clearing and refilling them, so any caller holding a reference sees the new
 * translations. Both lists are also published to VariablesCache under their property names.
 * FileGroupTypeFilters is the seven group types with an extra "All" entry in front.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Obmerio.Core.ViewModels;
using Obmerio.Core.Dtos;
using Obmerio.Core.Common;
using System;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

public class FileGroupTypeManager : IManagerLoader
{
    /// <summary>
    /// Resolved once when the manager is built; each Load reads translations through it again, so
    /// new text follows a culture change.
    /// </summary>
    private ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();

    /// <summary>
    /// Expression-bodied, so every access asks HostManager for the service again.
    /// </summary>
    internal ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
    List<CodeDisplayName<string>> fileGroupTypes;
    public List<CodeDisplayName<string>> FileGroupTypes {
        get
        {
            // Load fills both backing lists, so reading either property also prepares the other.
            if (fileGroupTypes == null) Load();
            return fileGroupTypes;
        }
        set {
            fileGroupTypes = value;
        }
    }

    List<CodeDisplayName<string>> fileGroupTypeFilters;
    public List<CodeDisplayName<string>> FileGroupTypeFilters
    {
        get
        {
            if (fileGroupTypeFilters == null) Load();
            return fileGroupTypeFilters;
        }
        set {
            fileGroupTypeFilters = value;
        }
    }

    public FileGroupTypeManager()
    {
        // Hooks the culture event so display names are rebuilt in the new language without
        // recreating the manager.
        CultureManager.Changed += Culture_Changed;
    }

    void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        // Cleared in place rather than replaced, so references already handed out or cached stay
        // valid.
        if (fileGroupTypes == null)
            fileGroupTypes = new();
        fileGroupTypes.Clear();

        fileGroupTypes.Add(new CodeDisplayName<string>("ReportTemplates", L["FileGroupType_ReportTemplates"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("ReportDocuments", L["FileGroupType_ReportDocuments"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("LayoutTemplates", L["FileGroupType_LayoutTemplates"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("ProductImages", L["FileGroupType_ProductImages"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("CustomerImages", L["FileGroupType_CustomerImages"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("CourtPapers", L["FileGroupType_CourtPapers"], true));
		fileGroupTypes.Add(new CodeDisplayName<string>("Others", L["FileGroupType_Others"], true));

        if (fileGroupTypeFilters == null)
            fileGroupTypeFilters = new();
        fileGroupTypeFilters.Clear();

        // The filter entry uses an empty code, so the filter list has eight entries: this one plus
        // the seven group types.
        fileGroupTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        // Shares the same CodeDisplayName objects as FileGroupTypes, not copies of them.
        fileGroupTypeFilters.AddRange(fileGroupTypes);

        // Stored under the keys "FileGroupTypes" and "FileGroupTypeFilters", taken from nameof.
        VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(FileGroupTypes), fileGroupTypes);
        VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(FileGroupTypeFilters), fileGroupTypeFilters);
    }

    public bool IsValid(string fileGroupTypeName)
    {
        if (string.IsNullOrEmpty(fileGroupTypeName))
            return false;

        // Reads the backing field directly, so Load must already have run. It matches the display
        // name, not the code, case-insensitively, so the result depends on the current culture's
        // translations.
        return fileGroupTypes.Any(w => w.DisplayName.ToLower() == fileGroupTypeName.ToLower());
    }
}
