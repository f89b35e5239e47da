using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Generic.Ai.Models;

namespace Obmerio.Generic.Ai.Services;

/// <summary>
/// Implementations throw on missing settings or a non-success status, and return an empty string
/// for a blank reply.
/// </summary>
public interface IAiChatClient
{
	/// <summary>
	/// Sends a chat request to the configured provider (OpenAI or Ollama) and returns the assistant's reply.
	/// </summary>
	Task<string> GetCompletionAsync(IReadOnlyList<AiChatMessage> messages, CancellationToken cancellationToken);
}
