/*
 * Contract for reading, appending and clearing question-and-answer history entries.
 */
using System.Collections.Generic;
using Obmerio.Generic.Ai.Models;

namespace Obmerio.Generic.Ai.Abstractions;

public interface IAiChatHistoryStore
{
	IReadOnlyList<AiChatHistoryEntry> GetHistory();

	void Add(AiChatHistoryEntry entry);

	void Clear();
}
