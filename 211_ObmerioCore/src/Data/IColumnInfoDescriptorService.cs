namespace Obmerio.Core.Data;

using Obmerio.Abstractions.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Service responsible for resolving column descriptors.
/// </summary>
public interface IColumnInfoDescriptorService
{
    /// <summary>
    /// Returns the descriptors of all known columns as a read-only list.
    /// </summary>
    Task<IReadOnlyList<IColumnInfoDescriptor>> GetColumnInfoDescriptorsAsync();
}
