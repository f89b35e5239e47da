/*
 * Lists the kinds of settings value: default, numeric, lookup, binding and selector.
 */
namespace Obmerio.Wpf.Helpers;

public enum SettingsType
{
    Default,
    Numeric,
    Lookup,
    Binding,
    Selector
}
