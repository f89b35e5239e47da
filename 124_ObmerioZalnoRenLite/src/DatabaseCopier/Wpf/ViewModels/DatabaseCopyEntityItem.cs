/*
 * Holds one entity's selection and copy-progress state for data binding. Each setter goes through
 * SetProperty, so bound controls receive change notifications when values change.
 */
using DevExpress.Mvvm;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf.ViewModels;

public class DatabaseCopyEntityItem : BindableBase
{
    public DatabaseCopyEntityItem(string entityName, string displayName)
    {
        EntityName = entityName;
        DisplayName = displayName;
    }

    public string EntityName { get; }
    public string DisplayName { get; }

    /// <summary>
    /// New items start selected and marked as present in the source, so every entity is included
    /// until a caller changes these flags.
    /// </summary>
    private bool isSelected = true;
    public bool IsSelected { get => isSelected; set => SetProperty(ref isSelected, value, nameof(IsSelected)); }

    private bool existsInSource = true;
    public bool ExistsInSource { get => existsInSource; set => SetProperty(ref existsInSource, value, nameof(ExistsInSource)); }

    private int copiedCount;
    public int CopiedCount { get => copiedCount; set => SetProperty(ref copiedCount, value, nameof(CopiedCount)); }

    private int totalCount;
    public int TotalCount { get => totalCount; set => SetProperty(ref totalCount, value, nameof(TotalCount)); }

    private bool isComplete;
    public bool IsComplete { get => isComplete; set => SetProperty(ref isComplete, value, nameof(IsComplete)); }

    /// <summary>
    /// Clears only the progress values and completion flag. Selection and source presence keep
    /// their current values.
    /// </summary>
    public void ResetProgress()
    {
        CopiedCount = 0;
        TotalCount = 0;
        IsComplete = false;
    }
}
