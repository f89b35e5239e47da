/*
 * Contract for asynchronously executing a select SQL string, returning text.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Generic.Ai.Services;

public interface ISqlQueryRunner
{
	Task<string> ExecuteSelectAsync(string sql, CancellationToken cancellationToken);
}
