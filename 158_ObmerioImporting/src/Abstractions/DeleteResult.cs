/*
 * Outcome of a delete: a success flag plus an optional message.
 */
namespace Obmerio.Importing.Abstractions;

public sealed record DeleteResult(bool Success, string? Message = null);
