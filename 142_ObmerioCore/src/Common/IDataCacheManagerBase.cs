/*
 * Declares a single asynchronous Init step for data cache managers.
 */
namespace Obmerio.Core.Common
{
    public interface IDataCacheManagerBase
    {
        Task Init();
    }
}
