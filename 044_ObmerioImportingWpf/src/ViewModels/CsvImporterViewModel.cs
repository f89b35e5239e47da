/*
 * Drives a CSV import wizard. The user picks an importable entity type, a key property, a file and
 * a delimiter, then maps entity properties to CSV columns before starting an upsert run. Changes
 * to model properties, to the delimiter key and to mapping rows flow through
 * OnModelPropertyChanged, LoadHeadersAndSuggestAsync and UpdateMissingFlags. Those methods reread
 * the file's header line, suggest column matches and recompute each row's missing flag. The
 * detected header set is shared state: it is reset before each reread and consulted by
 * UpdateMissingFlags, whose result gates the start command. The import run builds an EntityMapping
 * and ImportOptions and passes the file stream to a logging CSV runner, merging fixed values into
 * each record.
 */
using System.Collections.ObjectModel;
using System.Collections.Immutable;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Csv;
using Obmerio.Importing.Entities;
using Obmerio.Importing.Mapping;
using Obmerio.Importing.Runners;
using Obmerio.Importing.Execution;
using Obmerio.Importing.Wpf.UI;
using DevExpress.Mvvm;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Importing.Wpf.ViewModels;

/// <summary>
/// CSV wizard view model.
/// </summary>
public sealed class CsvImporterViewModel : SimpleViewModel<CsvImporterModel>
{
    public ObservableCollection<ColumnMappingRow> ColumnMappings { get; private set; } = new();
    public ObservableCollection<string> AvailableCsvColumns { get; private set; } = new();
    /// <summary>
    /// Case-insensitive set of the non-blank headers read from the current file. It is null when no
    /// file is loaded or no headers could be read, and in that case UpdateMissingFlags flags no
    /// row.
    /// </summary>
    private HashSet<string>? _detectedHeaders;

    /// <summary>
    /// UpdateDelimiterFromSelection and the display converter both recognise exactly these four
    /// strings.
    /// </summary>
    public static ImmutableArray<string> DelimiterKeys { get; } = ImmutableCollectionsMarshal.AsImmutableArray(new[] { "Comma", "Semicolon", "Tab", "Custom" });

    private string? _selectedDelimiterKey;
    /// <summary>
    /// Character passed to the header reader and to ImportOptions. Only
    /// UpdateDelimiterFromSelection assigns it.
    /// </summary>
    private char _delimiter;

    public DelegateCommand BrowseCsvCommand { get; }
    public IAsyncCommand StartImportCommand { get; }

    /// <summary>
    /// These expression-bodied properties resolve their services from HostManager on every access
    /// rather than caching them.
    /// </summary>
    private IServiceProvider _serviceProvider => HostManager.GetRequiredService<IServiceProvider>();
    private EfCoreEntityUpserterFactory _upserterFactory => HostManager.GetRequiredService<EfCoreEntityUpserterFactory>();
    private Entities.IEntityTypeRegistry entityTypeRegistry => HostManager.GetRequiredService<Entities.IEntityTypeRegistry>();
    public CsvImporterViewModel()
    {
        // Touching the registry here makes a null registry fail at construction rather than later
        // in InitializeAsync.
        ArgumentNullException.ThrowIfNull(entityTypeRegistry, nameof(entityTypeRegistry));
        Model = new CsvImporterModel();

        this.BrowseCsvCommand = new DelegateCommand(this.OnBrowseCsv);
        // CanStartImport is only re-evaluated when RaiseCanExecuteChanged is called, which the
        // model, row and import handlers do after each relevant change.
        this.StartImportCommand = new AsyncCommand(this.OnStartImportAsync, this.CanStartImport);
        this.TitleResourceKey = nameof(CsvImporter);
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.ExtraLarge,
            Width = 820,
            Height = 560
        };
        // Subscribing before InitializeAsync assigns SelectedImport means that first assignment
        // already builds the key options and the default mapping, and loads headers.
        Model.PropertyChanged += this.OnModelPropertyChanged;
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var _importableEntities = entityTypeRegistry.GetEntities();
        // Ordinal sorting by name gives a stable, culture-independent list order.
        Model.AvailableImports.AddRange(_importableEntities.OrderBy(d => d.Name, StringComparer.Ordinal));
        // These two entries are placeholders, not CSV headers. RebuildDefaultMapping and
        // LoadHeadersAndSuggestAsync add them back whenever they clear the list.
        Model.AvailableCsvColumns.AddRange(new ObservableCollection<string>(["(ignore)", "(fixed)"]));

        // Rows added later get the row change handler, and every collection change, including
        // Clear, ends by recomputing the missing flags.
        Model.ColumnMappings.CollectionChanged += (_, e) =>
        {
            if (e.NewItems is not null)
            {
                foreach (ColumnMappingRow row in e.NewItems)
                {
                    row.PropertyChanged += this.OnMappingRowChanged;
                }
            }

            this.UpdateMissingFlags();
        };

        // An empty registry leaves the selection null.
        Model.SelectedImport = Model.AvailableImports.FirstOrDefault();
    }
    public string? SelectedDelimiterKey
    {
        get => this._selectedDelimiterKey;
        set
        {
            // SetProperty returns false when the value is unchanged, so reselecting the same key
            // neither recomputes the delimiter nor rereads the file.
            if (!this.SetProperty(ref this._selectedDelimiterKey, value))
            {
                return;
            }

            // The delimiter must be updated before the reload, because LoadHeadersAndSuggestAsync
            // reads Delimiter when it builds the reader options.
            this.UpdateDelimiterFromSelection();
            _ = this.LoadHeadersAndSuggestAsync(Model.CsvFilePath);
        }
    }
    public char Delimiter => this._delimiter;

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // A new entity replaces the key options and the default rows first, then the headers
            // are reread so that suggestions apply to the new rows.
            case nameof(CsvImporterModel.SelectedImport):
                this.RefreshKeyOptions();
                this.RebuildDefaultMapping();
                ((IDelegateCommand)this.StartImportCommand).RaiseCanExecuteChanged();
                _ = this.LoadHeadersAndSuggestAsync(Model.CsvFilePath);
                break;
            case nameof(CsvImporterModel.SelectedKeyProperty):
                ((IDelegateCommand)this.StartImportCommand).RaiseCanExecuteChanged();
                break;
            case nameof(CsvImporterModel.CsvFilePath):
                ((IDelegateCommand)this.StartImportCommand).RaiseCanExecuteChanged();
                _ = this.LoadHeadersAndSuggestAsync(Model.CsvFilePath);
                break;
            // These settings only change how the header line is parsed, so a reread is enough.
            case nameof(CsvImporterModel.CustomDelimiter):
            case nameof(CsvImporterModel.HasHeaders):
            case nameof(CsvImporterModel.TrimWhitespaces):
                _ = this.LoadHeadersAndSuggestAsync(Model.CsvFilePath);
                break;
            default:
                return;
        }
    }

    private void OnBrowseCsv()
    {
        var ofd = new OpenFileDialog
        {
            Title = L["Importing_CsvImporter_OpenFile_Title"],
            Filter = L["Importing_CsvImporter_OpenFile_Filter"],
            CheckFileExists = true
        };

        // ShowDialog returns a nullable bool, and only an explicit true means a file was chosen.
        // Assigning the path triggers the header reload through OnModelPropertyChanged.
        if (ofd.ShowDialog() == true)
        {
            Model.CsvFilePath = ofd.FileName;
        }
    }

    private void RebuildDefaultMapping()
    {
        // The detected headers are dropped as well, so the fresh rows aren't checked against an
        // old file until LoadHeadersAndSuggestAsync reads it again.
        Model.ColumnMappings.Clear();
        Model.AvailableCsvColumns.Clear();
        Model.AvailableCsvColumns.Add("(ignore)");
        Model.AvailableCsvColumns.Add("(fixed)");
        this._detectedHeaders = null;

        EntityTypeInfo? selectedImport = Model.SelectedImport;
        if (selectedImport is null)
        {
            this.UpdateMissingFlags();
            return;
        }

        // Only public, writable instance properties of a supported scalar type become rows, sorted
        // ordinally. For example, a writable int Id and a string Name give the rows Id then Name,
        // while read-only or collection-typed properties are left out.
        string[] props = selectedImport.Type
            .GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
            .Where(p => p.CanWrite)
            .Where(p => IsImportablePropertyType(p.PropertyType))
            .Select(p => p.Name)
            .OrderBy(x => x, StringComparer.Ordinal)
            .ToArray();

        foreach (string? prop in props)
        {
            // Every row starts out with the ignore placeholder as its source.
            ColumnMappingRow row = new("(ignore)", prop);
            row.PropertyChanged += this.OnMappingRowChanged;
            Model.ColumnMappings.Add(row);
        }

        this.UpdateMissingFlags();
    }

    private static bool IsImportablePropertyType(Type type)
    {
        ArgumentNullException.ThrowIfNull(type, nameof(type));
        // Nullable value types are unwrapped, so int? is accepted like int.
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(string))
        {
            return true;       
        }
           
        if (type.IsEnum) return true;

        return type == typeof(bool)
               || type == typeof(byte) || type == typeof(sbyte)
               || type == typeof(short) || type == typeof(ushort)
               || type == typeof(int) || type == typeof(uint)
               || type == typeof(long) || type == typeof(ulong)
               || type == typeof(float) || type == typeof(double) || type == typeof(decimal)
               || type == typeof(DateTime) || type == typeof(DateOnly) || type == typeof(TimeOnly) || type == typeof(TimeSpan)
               || type == typeof(Guid);
    }

    private void OnMappingRowChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes that affect the missing computation cause a recompute. Because IsMissing is
        // not in this list, the IsMissing assignments inside UpdateMissingFlags don't call it
        // again.
        if (e.PropertyName is nameof(ColumnMappingRow.SourceColumn)
            or nameof(ColumnMappingRow.IsIgnored)
            or nameof(ColumnMappingRow.FixedValue))
        {
            this.UpdateMissingFlags();
        }
    }

    /// <summary>
    /// Updates IsMissing for each mapping row based on detected headers and current source selection.
    /// If the property cannot be determined (no headers detected), IsMissing stays false.
    /// </summary>
    private void UpdateMissingFlags()
    {
        foreach (ColumnMappingRow row in Model.ColumnMappings)
        {
            // Each row's mode is refreshed from its source token first, because the IsIgnored and
            // IsFixedValue checks below depend on it.
            row.UpdateModeFromSourceToken();
        }

        HashSet<string>? headers = this._detectedHeaders;
        for (int i = 0; i < Model.ColumnMappings.Count; i++)
        {
            ColumnMappingRow row = Model.ColumnMappings[i];
            // With headers {Id, Name}, a row sourced from 'Email' is flagged missing, while 'name'
            // is not, because the set ignores case. With no detected headers, no row is flagged.
            row.IsMissing = headers is not null && !string.IsNullOrWhiteSpace(row.SourceColumn) && !row.IsIgnored && !row.IsFixedValue && !headers.Contains(row.SourceColumn);
        }

        // HasMissingMappings blocks CanStartImport, which is why the command is re-queried at the
        // end.
        bool hasMissing = Model.ColumnMappings.Any(x => !x.IsIgnored && x.IsMissing);
        Model.HasMissingMappings = hasMissing;
        Model.MissingMappingsWarning = hasMissing
            ? "CSV mapping'lerinde eksik alanlar var."
            : null;

        ((IDelegateCommand)this.StartImportCommand).RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Finds a CSV header matching an entity property using configured headers only.
    /// </summary>
    private string? FindBestHeaderForProperty(HashSet<string> headers, string property)
    {
        // The search tries, in order: the exact property name, then the text L gives for that
        // name, then each of the two compared after Normalize. For example, property FirstName
        // matches the header 'first_name' at the third step, because both normalize to
        // 'firstname'.
        if (headers.Contains(property))
        {
            return property;
        }

        string? mappedHeader = L[property];
        if (!string.IsNullOrWhiteSpace(mappedHeader) && headers.Contains(mappedHeader))
        {
            return mappedHeader;
        }

        string normalizedProperty = Normalize(property);
        // HashSet iteration order is unspecified, so when two headers normalize to the same text,
        // which one is returned can't be predicted.
        foreach (string header in headers)
        {
            if (Normalize(header) == normalizedProperty)
            {
                return header;
            }
        }

        if (!string.IsNullOrWhiteSpace(mappedHeader))
        {
            string normalizedMappedHeader = Normalize(mappedHeader);
            foreach (string header in headers)
            {
                if (Normalize(header) == normalizedMappedHeader)
                {
                    return header;
                }
            }
        }

        return null;
    }

    private static string Normalize(string s)
    {
        // The output is never longer than the input, so a stack buffer of s.Length chars is
        // enough. Only letters and digits are kept, lowercased invariantly, so 'Order-ID' becomes
        // 'orderid'.
        Span<char> chars = stackalloc char[s.Length];
        int count = 0;

        foreach (char c in s)
        {
            if (char.IsLetterOrDigit(c))
            {
                chars[count++] = char.ToLowerInvariant(c);
            }
        }

        return new string(chars[..count]);
    }
    private async Task LoadHeadersAndSuggestAsync(string filePath)
    {
        // The column list and detected headers are reset before any await, so an earlier file's
        // headers don't remain if this file is gone or can't be read.
        Model.AvailableCsvColumns.Clear();
        Model.AvailableCsvColumns.Add("(ignore)");
        Model.AvailableCsvColumns.Add("(fixed)");
        this._detectedHeaders = null;

        if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
        {
            this.UpdateMissingFlags();
            return;
        }

        try
        {
            // FileShare.Read lets other readers keep the file open while this stream reads it.
            await using FileStream stream = new(
                filePath,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read,
                bufferSize: 4096,
                useAsync: true);

            string[]? headers = await CsvHeaderReader.TryReadHeadersAsync(
                stream,
                new CsvReaderOptions(this.Delimiter, Model.HasHeaders, Model.TrimWhitespaces),
                CancellationToken.None);

            // On a null result the method returns without recomputing flags, so _detectedHeaders
            // stays null.
            if (headers is null)
            {
                return;
            }

            // Blank headers are skipped, and headers that differ only by case are listed once,
            // under their first spelling.
            foreach (string h in headers.Where(h => !string.IsNullOrWhiteSpace(h)).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                Model.AvailableCsvColumns.Add(h);
            }

            this._detectedHeaders = new HashSet<string>(headers.Where(h => !string.IsNullOrWhiteSpace(h)), StringComparer.OrdinalIgnoreCase);

            // Suggestions run before the final flag update, so the rows they fill in are checked
            // against the new headers.
            if (Model.AutoSuggestEnabled)
            {
                this.ApplySuggestions(headers);
            }

            this.UpdateMissingFlags();
        }
        catch
        {
            // Ignore preview errors; UI should remain usable.
            this.UpdateMissingFlags();
        }
    }
    private void UpdateDelimiterFromSelection()
    {
        // A null or unknown key, or an empty custom text, falls back to semicolon. Custom text
        // longer than one character uses only its first character, so '||' gives '|'.
        this._delimiter = this.SelectedDelimiterKey switch
        {
            "Comma" => ',',
            "Semicolon" => ';',
            "Tab" => '\t',
            "Custom" => string.IsNullOrEmpty(Model.CustomDelimiter) ? ';' : Model.CustomDelimiter[0],
            _ => ';'
        };

        // Delimiter has no setter, so the change notification has to be raised by hand.
        OnPropertyChanged(nameof(Delimiter));
    }

    private void ApplySuggestions(string[] headers)
    {
        // This set is built from the raw headers, so unlike _detectedHeaders it also holds blank
        // entries.
        HashSet<string> headerSet = new(headers, StringComparer.OrdinalIgnoreCase);

        for (int i = 0; i < Model.ColumnMappings.Count; i++)
        {
            ColumnMappingRow row = Model.ColumnMappings[i];
            // A row whose source is already one of the headers keeps it. A row still on a
            // placeholder or an unknown name is replaced whenever a match is found.
            if (headerSet.Contains(row.SourceColumn))
            {
                // keep explicit user choice
                continue;
            }

            string? match = this.FindBestHeaderForProperty(headerSet, row.TargetProperty);
            if (match is null)
            {
                continue;
            }

            row.SourceColumn = match;
        }
    }

    /// <summary>
    /// SelectedKeyProperty is not checked here; OnStartImportAsync returns quietly when it is
    /// blank.
    /// </summary>
    private bool CanStartImport()
        => !Model.IsWorking
           && Model.SelectedImport is not null
           && !string.IsNullOrWhiteSpace(Model.CsvFilePath) && !Model.HasMissingMappings;

    private async Task OnStartImportAsync()
    {
        EntityTypeInfo? import = Model.SelectedImport;
        if (import is null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(Model.CsvFilePath))
        {
            return;
        }

        // The finally block below resets IsWorking and re-queries the command, even when the key
        // is blank and the method returns early, or when the run throws.
        Model.IsWorking = true;
        Model.Progress = null;
        Model.Summary = null;
        Model.LastLogFilePath = null;

        try
        {
            string? keyProperty = Model.SelectedKeyProperty;
            if (string.IsNullOrWhiteSpace(keyProperty))
            {
                return;
            }

            await using FileStream stream = new(
                Model.CsvFilePath,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read,
                bufferSize: 4096,
                useAsync: true);

            // Rows marked fixed but left blank are dropped both here and from the mappings, so
            // their property gets no value from this import.
            Dictionary<string, string> fixedValues = Model.ColumnMappings
                .Where(x => x.IsFixedValue && !string.IsNullOrWhiteSpace(x.FixedValue))
                .ToDictionary(x => x.TargetProperty, x => x.FixedValue!, StringComparer.OrdinalIgnoreCase);

            // Each fixed row maps a field named after its property onto that property, so the
            // value injected by the record transform below is read like a CSV column.
            ColumnMapping[] fixedMappings = Model.ColumnMappings
                .Where(x => x.IsFixedValue && !string.IsNullOrWhiteSpace(x.FixedValue))
                .Select(x => new ColumnMapping(x.TargetProperty, x.TargetProperty))
                .ToArray();

            Type importType = import.Type;
            string keyPropertyName = keyProperty;

            List<ColumnMapping> mappings = [];
            // The final list holds the CSV-sourced rows followed by the fixed rows; ignored rows
            // are excluded.
            mappings.AddRange(Model.ColumnMappings
                .Where(x => !x.IsIgnored && !x.IsFixedValue)
                .Select(x => x.ToMapping()));
            mappings.AddRange(fixedMappings);

            EntityMapping effectiveMapping = new(importType, keyPropertyName, mappings);

            // The with expression copies the defaults and overrides only these five settings from
            // the wizard.
            ImportOptions importOptions = ImportOptions.Default with
            {
                Delimiter = Delimiter,
                HasHeaders = Model.HasHeaders,
                TrimWhitespaces = Model.TrimWhitespaces,
                AllowDelete = Model.AllowDelete,
                DryRun = Model.DryRun
            };

            // A new upserter and runner pair is created for each run, keyed by the chosen key
            // property.
            IEntityUpserter upserter = _upserterFactory.Create(
                new EntityImportDefinition(import.Name, import.Type, keyProperty));
            ITranslationSource translationSource = HostManager.GetRequiredService<ITranslationSource>();
            IAppInfo appInfo = HostManager.GetRequiredService<IAppInfo>();
            CsvImportRunner runner = new (upserter, translationSource);
            CsvImportRunnerWithLogging runnerWithLogging = new(runner, appInfo, translationSource);
            // Progress<T> posts each report to the synchronization context it was created on, so
            // when it is created on the UI thread, Model.Progress is set there.
            Progress<ImportProgress> progress = new(p => Model.Progress = p);
            (ImportResultSummary summary, IReadOnlyList<ImportRecordResult> _, string logPath) = await runnerWithLogging.RunAsync(
                    stream,
                    effectiveMapping,
                    importOptions,
                    fields =>
                    {
                        // If there are no fixed values, records pass through unchanged. Otherwise
                        // a case-insensitive copy is made and the fixed values overwrite any
                        // same-named field, so fields {Status: 'A'} with fixed {Status: 'B'} give
                        // Status 'B'.
                        if (fixedValues.Count == 0)
                        {
                            return fields;
                        }

                        Dictionary<string, string> merged = new(fields, StringComparer.OrdinalIgnoreCase);
                        foreach (KeyValuePair<string, string> kvp in fixedValues)
                        {
                            merged[kvp.Key] = kvp.Value;
                        }

                        return merged;
                    },
                    progress,
                    CancellationToken.None)
                ;

            // Per-record results are discarded; only the summary and the log path reach the model.
            Model.Summary = summary;
            Model.LastLogFilePath = logPath;
        }
        finally
        {
            Model.IsWorking = false;
            ((IDelegateCommand)this.StartImportCommand).RaiseCanExecuteChanged();
        }
    }

    private void RefreshKeyOptions()
    {
        Model.AvailableKeyProperties.Clear();
        EntityTypeInfo? selected = Model.SelectedImport;
        if (selected is null)
        {
            Model.SelectedKeyProperty = null;
            return;
        }

        // The primary key is listed first, followed by the alternates in their given order.
        Model.AvailableKeyProperties.Add(selected.PrimaryKeyProperty);
        foreach (string alternate in selected.AlternateKeyProperties)
        {
            Model.AvailableKeyProperties.Add(alternate);
        }

        // The default selection prefers the first alternate key, so primary Id with alternate Code
        // selects Code. Setting it re-queries the start command through OnModelPropertyChanged.
        Model.SelectedKeyProperty = selected.AlternateKeyProperties.Count > 0
            ? selected.AlternateKeyProperties[0]
            : selected.PrimaryKeyProperty;
    }


}
