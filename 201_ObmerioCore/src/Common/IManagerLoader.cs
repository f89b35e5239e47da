/*
 * Two loading contracts, one synchronous Load and one awaitable LoadAsync.
 */
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

public interface IManagerLoader
{
    void Load();
}

public interface IManagerLoaderAsync
{
    Task LoadAsync();
}
