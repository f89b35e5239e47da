using System.Collections.Generic;
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.Generic.Ai.Models;

namespace Obmerio.Generic.Ai.Services
{
    /// <summary>
    /// Simple in-memory implementation of <see cref="IAiChatHistoryStore"/>.
    /// Stores history for the lifetime of the application process.
    /// </summary>
    public sealed class InMemoryAiChatHistoryStore : IAiChatHistoryStore
    {
        private readonly int _maxEntries;
        private readonly List<AiChatHistoryEntry> _entries = new();
        private readonly object _lock = new();

        /// <param name="maxEntries">Maximum number of entries to retain. Defaults to 20.</param>
        public InMemoryAiChatHistoryStore(int maxEntries = 20)
        {
            _maxEntries = maxEntries > 0 ? maxEntries : 20;
        }

        public IReadOnlyList<AiChatHistoryEntry> GetHistory()
        {
            lock (_lock) { return _entries.AsReadOnly(); }
        }

        public void Add(AiChatHistoryEntry entry)
        {
            lock (_lock)
            {
                _entries.Add(entry);
                while (_entries.Count > _maxEntries)
                    _entries.RemoveAt(0);
            }
        }

        public void Clear()
        {
            lock (_lock) { _entries.Clear(); }
        }
    }
}
