/*
 * Contract for asynchronously answering a user's question as text, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Generic.Ai.Services;

public interface IAiDbAssistant
{
	Task<string> AnswerAsync(string userQuestion, CancellationToken cancellationToken);
}
