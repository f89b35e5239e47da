using System.Threading.Tasks;

namespace Obmerio.Core.Common;

/// <summary>
/// InitAsync is expected to run before cached data is read.
/// </summary>
public interface IDynamicCacheManager
{
    /// <summary>
    /// Loads static data (translations etc..)
    /// </summary>
    Task InitAsync();
}
