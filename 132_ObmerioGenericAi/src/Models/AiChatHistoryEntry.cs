/*
 * Immutable record pairing one question with its answer and timestamp.
 */
using System;

namespace Obmerio.Generic.Ai.Models;

public sealed record AiChatHistoryEntry(string Question, string Answer, DateTime Timestamp);
