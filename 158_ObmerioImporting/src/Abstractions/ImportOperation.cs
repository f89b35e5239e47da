/*
 * Kinds of outcome a single import record can end with, each with a fixed numeric value.
 */
namespace Obmerio.Importing.Abstractions;

public enum ImportOperation
{
    Insert = 0,
    Update = 1,
    Delete = 2,
    NoChange = 3,
    Skip = 4,
    Error = 5
}
