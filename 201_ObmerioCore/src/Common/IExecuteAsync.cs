/*
 * Lets a type expose a single awaitable operation through ExecuteAsync.
 */
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

public interface IExecuteAsync
{
    Task ExecuteAsync();
}
