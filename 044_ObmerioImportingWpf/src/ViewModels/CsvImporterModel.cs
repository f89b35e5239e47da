/*
 * Holds the bindable state of the CSV import screen: the chosen entity type, key property, file,
 * delimiter and parsing flags, plus run status such as progress, result summary, log path and
 * missing-mapping warnings. Each scalar property has a private backing field and writes through
 * SetProperty inherited from BindableBase, so every change goes through one path. The class has no
 * logic of its own and enforces no rules between properties, so whoever writes to it must keep
 * related values consistent.
 */
using Obmerio.Core.ViewModels;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Entities;
using Obmerio.Importing.Mapping;
using System.Collections.ObjectModel;

namespace Obmerio.Importing.Wpf.ViewModels;

// ── Observable Model ──────────────────────────────────────────────────

public class CsvImporterModel : BindableBase
{
    /// <summary>
    /// These four collections are get-only and created once, so bound views keep the same instance;
    /// change their contents in place, as there is no setter to replace them.
    /// </summary>
    public ObservableCollection<EntityTypeInfo> AvailableImports { get; } = [];
    public ObservableCollection<string> AvailableKeyProperties { get; } = [];
    public ObservableCollection<ColumnMappingRow> ColumnMappings { get; } = [];
    public ObservableCollection<string> AvailableCsvColumns { get; } = [];

    private bool isWorking;
    public bool IsWorking
    {
        get => isWorking;
        set => SetProperty(ref isWorking, value);
    }

    private string? csvFilePath;
    public string? CsvFilePath
    {
        get => csvFilePath;
        set => SetProperty(ref csvFilePath, value);
    }

    private string? lastLogFilePath;
    public string? LastLogFilePath
    {
        get => lastLogFilePath;
        set => SetProperty(ref lastLogFilePath, value);
    }

    /// <summary>
    /// Progress and Summary start as null, so bindings and readers must handle the state before any
    /// import has reported.
    /// </summary>
    private ImportProgress? progress;
    public ImportProgress? Progress
    {
        get => progress;
        set => SetProperty(ref progress, value);
    }

    private ImportResultSummary? summary;
    public ImportResultSummary? Summary
    {
        get => summary;
        set => SetProperty(ref summary, value);
    }

    private bool allowDelete;
    public bool AllowDelete
    {
        get => allowDelete;
        set => SetProperty(ref allowDelete, value);
    }

    private bool dryRun;
    public bool DryRun
    {
        get => dryRun;
        set => SetProperty(ref dryRun, value);
    }

    /// <summary>
    /// Unlike the other plain flags, which start false, auto-suggest starts enabled.
    /// </summary>
    private bool autoSuggestEnabled = true;
    public bool AutoSuggestEnabled
    {
        get => autoSuggestEnabled;
        set => SetProperty(ref autoSuggestEnabled, value);
    }

    /// <summary>
    /// HasMissingMappings and MissingMappingsWarning are separate properties with no link here, so
    /// set them together to keep the flag and its text in step.
    /// </summary>
    private bool hasMissingMappings;
    public bool HasMissingMappings
    {
        get => hasMissingMappings;
        set => SetProperty(ref hasMissingMappings, value);
    }

    private string? missingMappingsWarning;
    public string? MissingMappingsWarning
    {
        get => missingMappingsWarning;
        set => SetProperty(ref missingMappingsWarning, value);
    }

    /// <summary>Which entity type to import.</summary>
    private EntityTypeInfo? selectedImport;
    public EntityTypeInfo? SelectedImport
    {
        get => selectedImport;
        set => SetProperty(ref selectedImport, value);
    }

    /// <summary>Which key property is selected.</summary>
    private string? selectedKeyProperty;
    public string? SelectedKeyProperty
    {
        get => selectedKeyProperty;
        set => SetProperty(ref selectedKeyProperty, value);
    }

    /// <summary>Custom delimiter chosen in the UI.</summary>
    private string? customDelimiter;
    /// <summary>
    /// The delimiter is stored exactly as given, with no length or empty check here, so any
    /// validation is left to the code that reads it.
    /// </summary>
    public string? CustomDelimiter
    {
        get => customDelimiter;
        set => SetProperty(ref customDelimiter, value);
    }

    /// <summary>Whether CSV includes headers — default true.</summary>
    private bool hasHeaders = true;
    public bool HasHeaders
    {
        get => hasHeaders;
        set => SetProperty(ref hasHeaders, value);
    }

    /// <summary>Whether to trim values — default true.</summary>
    private bool trimWhitespaces = true;
    public bool TrimWhitespaces
    {
        get => trimWhitespaces;
        set => SetProperty(ref trimWhitespaces, value);
    }
}
