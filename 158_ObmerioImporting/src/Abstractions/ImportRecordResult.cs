/*
 * The outcome of one input row: the operation, the key, an optional message and an optional
 * exception.
 */
using System;

namespace Obmerio.Importing.Abstractions;

public sealed record ImportRecordResult(
    int RowNumber,
    ImportOperation Operation,
    string Key,
    string? Message,
    Exception? Exception = null);
