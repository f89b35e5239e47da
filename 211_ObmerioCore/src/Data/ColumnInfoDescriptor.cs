namespace Obmerio.Core.Data;

using Obmerio.Abstractions.Data;
using System.Collections.Generic;

/// <summary>
/// Default implementation of <see cref="IColumnInfoDescriptor"/>.
/// </summary>
public class ColumnInfoDescriptor : IColumnInfoDescriptor
{
    /// <summary>
    /// Gets or sets the table name.
    /// </summary>
    public string TableName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the column name.
    /// </summary>
    public string ColumnName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the value-based translations for this column.
    /// </summary>
    public IReadOnlyDictionary<string, IReadOnlyList<string>> ValueTranslations { get; set; } = new Dictionary<string, IReadOnlyList<string>>();
}
