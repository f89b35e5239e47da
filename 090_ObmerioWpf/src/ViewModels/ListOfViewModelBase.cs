/*
 * Base for list screens. It holds toolbar state, turns permission keys and show flags into button
 * visibility, exposes layout settings read from the user settings manager, and wires the read,
 * print-preview, export and PDF-export commands. OnReadData here only raises ReadDataCompleted;
 * derived classes replace it with a real load and use WaitLoading, OnReadDataCompleted and
 * OnReadDataFailed around it. The settings-changed handler added in the constructor is removed in
 * Dispose, which also drops the event subscribers. A closing generic class passes TCrudModel for
 * two type arguments of the five-argument ListOfViewModel.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obmerio.Core.Common;
using Obmerio.Core.Constants;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.Exporting.Wpf;
using Obmerio.Globalization;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.Views;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Printing;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;
using Obmerio.Abstractions.Common;

namespace Obmerio.Wpf.ViewModels;

public abstract partial class ListOfViewModelBase : PersistenceCrudViewModel, IListOfViewModelBase
{
    private ListOfWindowViewModel windowViewModel;

    /// <summary>
    /// A null or empty key means the action needs no permission; see the Allow properties.
    /// </summary>
    private string createPermissionKey;
    private string editPermissionKey;
    private string deletePermissionKey;
    private string exportPermissionKey;
    private string printPermissionKey;
    private string duplicatePermissionKey;

    private bool showCloseButton = true;
    private bool showCreateButton = true;
    private bool showEditButton = true;
    private bool showDuplicateButton = true;
    private bool showDeleteButton = true;
    private bool showExportButton = true;
    private bool showPrintButton = true;
    /// <summary>
    /// The only show flag that starts false.
    /// </summary>
    private bool showMeasure = false;

    public ListOfWindowViewModel WindowViewModel
    {
        get => windowViewModel;
        set => SetProperty(ref windowViewModel, value);
    }

    public bool ShowMeasure
    {
        get => showMeasure;
        set => SetProperty(ref showMeasure, value);
    }

    public bool ShowCloseButton
    {
        get => showCloseButton;
        set => SetProperty(ref showCloseButton, value);
    }

    public bool ShowCreateButton
    {
        get => showCreateButton;
        set => SetProperty(ref showCreateButton, value);
    }

    public bool ShowEditButton
    {
        get => showEditButton;
        set => SetProperty(ref showEditButton, value);
    }

    public bool ShowDuplicateButton
    {
        get => showDuplicateButton;
        set => SetProperty(ref showDuplicateButton, value);
    }

    public bool ShowDeleteButton
    {
        get => showDeleteButton;
        set => SetProperty(ref showDeleteButton, value);
    }

    public bool ShowExportButton
    {
        get => showExportButton;
        set => SetProperty(ref showExportButton, value);
    }

    public bool ShowPrintButton
    {
        get => showPrintButton;
        set => SetProperty(ref showPrintButton, value);
    }

    public string CreatePermissionKey
    {
        get => createPermissionKey;
        set
        {
            SetProperty(ref createPermissionKey, value);
            // Raised by hand because AllowCreate is computed from the key and has no setter of its
            // own; the other key setters follow the same pattern.
            OnPropertyChanged(nameof(AllowCreate));
        }
    }

    public string EditPermissionKey
    {
        get => editPermissionKey;
        set
        {
            SetProperty(ref editPermissionKey, value);
            OnPropertyChanged(nameof(AllowEdit));
        }
    }

    public string DuplicatePermissionKey
    {
        get => duplicatePermissionKey;
        set
        {
            SetProperty(ref duplicatePermissionKey, value);
            OnPropertyChanged(nameof(AllowDuplicate));
        }
    }

    public string DeletePermissionKey
    {
        get => deletePermissionKey;
        set
        {
            SetProperty(ref deletePermissionKey, value);
            OnPropertyChanged(nameof(AllowDelete));
        }
    }

    public string ExportPermissionKey
    {
        get => exportPermissionKey;
        set
        {
            SetProperty(ref exportPermissionKey, value);
            OnPropertyChanged(nameof(AllowExport));
        }
    }

    public string PrintPermissionKey
    {
        get => printPermissionKey;
        set
        {
            SetProperty(ref printPermissionKey, value);
            OnPropertyChanged(nameof(AllowPrint));
        }
    }

    /// <summary>
    /// True when no key is set or PermissionSource grants it; a null key short-circuits, so no
    /// permission lookup happens.
    /// </summary>
    public bool AllowCreate => string.IsNullOrEmpty(CreatePermissionKey) || PermissionSource.Instance.HasPermission(CreatePermissionKey);

    public bool AllowEdit => string.IsNullOrEmpty(EditPermissionKey) || PermissionSource.Instance.HasPermission(EditPermissionKey);

    public bool AllowDuplicate => string.IsNullOrEmpty(DuplicatePermissionKey) || PermissionSource.Instance.HasPermission(DuplicatePermissionKey);

    public bool AllowDelete => string.IsNullOrEmpty(DeletePermissionKey) || PermissionSource.Instance.HasPermission(DeletePermissionKey);

    public bool AllowExport => string.IsNullOrEmpty(ExportPermissionKey) || PermissionSource.Instance.HasPermission(ExportPermissionKey);

    public bool AllowPrint => string.IsNullOrEmpty(PrintPermissionKey) || PermissionSource.Instance.HasPermission(PrintPermissionKey);

    public Visibility CloseButtonVisibility => ShowCloseButton ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// A button shows only when it is both permitted and flagged to show; either false collapses
    /// it.
    /// </summary>
    public Visibility CreateButtonVisibility => AllowCreate && ShowCreateButton ? Visibility.Visible : Visibility.Collapsed;

    public Visibility EditButtonVisibility => AllowEdit && ShowEditButton ? Visibility.Visible : Visibility.Collapsed;

    public Visibility DuplicateButtonVisibility => AllowDuplicate && ShowDuplicateButton ? Visibility.Visible : Visibility.Collapsed;

    public Visibility DeleteButtonVisibility => AllowDelete && ShowDeleteButton ? Visibility.Visible : Visibility.Collapsed;

    public Visibility ExportButtonVisibility => AllowExport && ShowExportButton ? Visibility.Visible : Visibility.Collapsed;

    public Visibility PrintButtonVisibility => AllowPrint && ShowPrintButton ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Read from the LayoutSettings section on every get; OnUserSettingsChanged makes bindings read
    /// these three again.
    /// </summary>
    public bool AllowInlineEditing => userSettingsManager.GetObjectValue<bool>("LayoutSettings", "AllowInlineEditing");

    public HorizontalAlignment SearchPanelHorizontalAlignment => userSettingsManager.GetObjectValue<HorizontalAlignment>("LayoutSettings", "SearchPanelHorizontalAlignment");

    public string SearchPanelPosition => userSettingsManager.GetObjectValue<string>("LayoutSettings", "SearchPanelPosition");

    public DialogOptions ListDialogOptions { get; set; } = new()
    {
        Size = DialogSize.Normal,
    };

    public event EventHandler ReadDataCompleted;
    public event MessageEventHandler ReadDataFailed;

    public IAsyncCommand ReadData { get; }

    public ICommand<object> PrintPreviewCommand { get; }

    public ICommand<object> ExportCommand { get; }

    public ICommand<object> PdfExportCommand { get; }

    /// <summary>
    /// Resource key for the list title; it is a field, so changing it raises no notification.
    /// </summary>
    public string ListTitleResourceKey = "ListTitle";

    public ListOfViewModelBase()
    {
        // CanReadData is always true unless overridden.
        ReadData = new AsyncCommand(OnReadData, CanReadData);

        PrintPreviewCommand = new AsyncCommand<object>(OnPrintPreview);
        ExportCommand = new AsyncCommand<object>(OnExport);
        PdfExportCommand = new AsyncCommand<object>(OnPdfExport);

        // The subscription links this view model to the settings manager until Dispose removes it.
        userSettingsManager.Changed += OnUserSettingsChanged;
    }

    private void OnUserSettingsChanged(object sender, EventArgs e)
    {
        OnPropertyChanged(nameof(AllowInlineEditing));
        OnPropertyChanged(nameof(SearchPanelHorizontalAlignment));
        OnPropertyChanged(nameof(SearchPanelPosition));
    }

    /// <summary>
    /// Polls every 100 ms until IsLoading is false; if it never clears, the returned task never
    /// completes.
    /// </summary>
    protected async Task WaitLoading()
    {
        if (IsLoading)
        {
            await Task.Delay(100);
            await WaitLoading();
        }

        await Task.CompletedTask;
    }

    public override Task InitializeAsync()
    {
        // Set before the base initialization, so from here on the derived OnReadData no longer
        // returns early.
        IsInitialized = true;

        return base.InitializeAsync();
    }

    public virtual bool CanReadData()
    {
        return true;
    }

    public virtual Task OnReadData()
    {
        // The default read loads nothing and just reports completion.
        return OnReadDataCompleted();
    }

    protected void OnReadDataFailed(Exception exception)
    {
        // The message text comes from localized resources, and the exception travels with it.
        ReadDataFailed?.Invoke(this, new MessageEventArgs(L[nameof(ApplicationLocalizedResources.ReadDataFailedMessage)], exception));
    }

    protected Task OnReadDataCompleted()
    {
        ReadDataCompleted?.Invoke(this, EventArgs.Empty);

        return Task.CompletedTask;
    }

    public virtual async Task RefreshAsync()
    {
        await OnReadData();
    }

    private async Task OnExport(object param)
    {
        try
        {
            // Walks up from the StackPanel given as the parameter to its Grid and takes the first
            // GridControl inside; a wrong parameter or a missing grid throws, and the catch turns
            // that into a localized error notice.
            var wp = param as StackPanel;
            var parent = wp.TryFindParent<Grid>();
            var grids = parent.FindChildren<GridControl>();
            var grid = grids.FirstOrDefault();

            // The default format decides the path: data-aware export when ModuleExportHelper says
            // so, WYSIWYG otherwise.
            var format = ModuleWYSIWYGExportHelper.GetDefaultExportFormat();

            if (ModuleExportHelper.ShouldUseDataAwareMode(format))
                ModuleExportHelper.DoExport(grid.View, format);
            else
                ModuleWYSIWYGExportHelper.DoExport(grid.View, format);
        }
        catch (Exception)
        {
            OnNotify(L[nameof(ApplicationLocalizedResources.ExportFailedMessage)], MessageTypes.Error);
        }
    }

    private async Task OnPdfExport(object param)
    {
        try
        {
            var wp = param as StackPanel;
            var parent = wp.TryFindParent<Grid>();
            var grids = parent.FindChildren<GridControl>();
            var grid = grids.FirstOrDefault();

            // Always exports as PDF through the WYSIWYG path, whatever the default format is.
            ModuleWYSIWYGExportHelper.DoExport(grid.View, ExportFormat.Pdf);
        }
        catch (Exception)
        {
            OnNotify(L[nameof(ApplicationLocalizedResources.ExportFailedMessage)], MessageTypes.Error);
        }
    }

    public override void Dispose()
    {
        userSettingsManager.Changed -= OnUserSettingsChanged;

        // Clearing subscribers means no handler is invoked after disposal.
        ReadDataCompleted = null;
        ReadDataFailed = null;

        base.Dispose();
    }

    /// <summary>
    /// Explicit interface members forward to the base class's SetIsDirty and Closing.
    /// </summary>
    void IListOfViewModelBase.SetIsDirty(bool isDirty) => base.SetIsDirty(isDirty);

    event CancelEventHandler IListOfViewModelBase.Closing
    {
        add => base.Closing += value;
        remove => base.Closing -= value;
    }
}

/// <summary>
/// Convenience form of the five-argument ListOfViewModel that passes TCrudModel as both its second
/// and third type arguments, so the service works with one CRUD model type and one list model type.
/// </summary>
public abstract class ListOfViewModel<TKey, TCrudModel, TListModel, TService> : ListOfViewModel<TKey, TCrudModel, TCrudModel, TListModel, TService>
    where TCrudModel : ValidatableDto<TKey>, new()
    where TListModel : ValidatableDto<TKey>, new()
    where TService : IAppService<TCrudModel, TCrudModel, TListModel, TKey>
{
    protected ListOfViewModel(TService dataService) : base(dataService)
    {
    }
}
