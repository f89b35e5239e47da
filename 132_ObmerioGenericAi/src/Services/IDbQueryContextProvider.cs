/*
 * Contract for asynchronously producing a schema prompt string, with cancellation support.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Generic.Ai.Services;

public interface IDbQueryContextProvider
{
	Task<string> GetSchemaPromptAsync(CancellationToken cancellationToken);
}
