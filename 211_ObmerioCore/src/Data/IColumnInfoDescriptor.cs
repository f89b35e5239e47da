/*
 * Describes one table column and maps each of its values to a list of translation strings.
 */
namespace Obmerio.Core.Data;

using System.Collections.Generic;
using Obmerio.Abstractions.Data;

public interface IColumnInfoDescriptor
{
    string TableName { get; set; }
    string ColumnName { get; set; }
    IReadOnlyDictionary<string, IReadOnlyList<string>> ValueTranslations { get; set; }

}
