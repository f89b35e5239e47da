/*
 * Totals for an import run: the overall count plus counts of inserts, updates, deletes, skips and
 * errors.
 */
namespace Obmerio.Importing.Abstractions;

public sealed record ImportResultSummary(
    int Total,
    int Inserted,
    int Updated,
    int Deleted,
    int Skipped,
    int Errors);
