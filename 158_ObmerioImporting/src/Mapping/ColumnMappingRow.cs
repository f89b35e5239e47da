using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obmerio.Importing.Mapping;

/// <summary>
/// Eine editierbare Zuordnungszeile (Quelle → Ziel) als <see cref="INotifyPropertyChanged"/>.
/// </summary>
public sealed class ColumnMappingRow : INotifyPropertyChanged
{
    /// <summary>Token für „Spalte ignorieren“.</summary>
    public const string IgnoreToken = "(ignore)";

    /// <summary>Token für „Feste Zelle“.</summary>
    public const string FixedValueToken = "(fixed)";

    /// <summary>
    /// Field-backed values are only compared and replaced through SetProperty, so a notification
    /// fires only on a real change.
    /// </summary>
    private string _sourceColumn;
    private string _targetProperty;
    private bool _isMissing;
    private bool _isIgnored;
    private bool _isFixedValue;
    private string _fixedValue;

    /// <summary>
    /// Initialisiert eine neue Instanz.
    /// </summary>
    /// <param name="sourceColumn">Quellspalte/Kopfzeile.</param>
    /// <param name="targetProperty">Ziel-Property.</param>
    public ColumnMappingRow(string sourceColumn, string targetProperty)
    {
        // The constructor writes the fields directly, so no PropertyChanged is raised during
        // construction; IsMissing, IsIgnored and IsFixedValue start false.
        _sourceColumn = sourceColumn;
        _targetProperty = targetProperty;
    }

    /// <inheritdoc />
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>Quellspalte.</summary>
    public string SourceColumn
    {
        get => _sourceColumn;
        set => SetProperty(ref _sourceColumn, value);
    }

    /// <summary>Ziel-Property.</summary>
    public string TargetProperty
    {
        get => _targetProperty;
        set => SetProperty(ref _targetProperty, value);
    }

    /// <summary>Gesetzt, wenn die zugeordnete Quellspalte nicht im Layout existiert.</summary>
    public bool IsMissing
    {
        get => _isMissing;
        set => SetProperty(ref _isMissing, value);
    }

    /// <summary>Wenn true, wird das Feld beim Import bewusst ignoriert.</summary>
    public bool IsIgnored
    {
        get => _isIgnored;
        set => SetProperty(ref _isIgnored, value);
    }

    /// <summary>Wenn true, wird ein fester Wert verwendet (<c>(fixed)</c>).</summary>
    public bool IsFixedValue
    {
        get => _isFixedValue;
        set => SetProperty(ref _isFixedValue, value);
    }

    /// <summary>Optionaler fester Wert.</summary>
    public string FixedValue
    {
        get => _fixedValue;
        set => SetProperty(ref _fixedValue, value);
    }

    /// <summary>
    /// Erzeugt eine unveränderliche Zuordnung für die Importpipeline.
    /// </summary>
    public ColumnMapping ToMapping() => new(SourceColumn, TargetProperty);

    /// <summary>
    /// Synchronisiert Modus-Flags mit dem Quelltoken.
    /// </summary>
    public void UpdateModeFromSourceToken()
    {
        // Token matching ignores case, so "(IGNORE)" also sets IsIgnored; a source equal to
        // neither token clears both flags.
        IsIgnored = string.Equals(SourceColumn, IgnoreToken, StringComparison.OrdinalIgnoreCase);
        IsFixedValue = string.Equals(SourceColumn, FixedValueToken, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// CallerMemberName supplies the calling property's name, so each setter raises PropertyChanged
    /// with its own name without passing it.
    /// </summary>
    private void SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Equal values return early, so setting a property to its current value raises no event
        // and cannot loop through bound listeners.
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;

        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
