/*
 * A saved layout of a named element: serialized layout text, title, name, owner, and shared,
 * default and checked flags.
 */
using System;

namespace Obmerio.Core.Common;

public interface ILayoutItem
{
    Guid Id { get; set; }
    string? ElementLayout { get; set; }
    string? ElementName { get; set; }
    bool IsChecked { get; set; }
    bool IsDefault { get; set; }
    bool IsShared { get; set; }
    string? LayoutTitle { get; set; }
    string? LayoutName { get; set; }
    string? UserName { get; set; }
}
