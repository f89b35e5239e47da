using Autofac;

namespace Obmerio.FontAwesome.FontIcons.Wpf;

/// <summary>
/// Represents an Autofac module for the FontAwesome font icon components used in WPF applications.
/// </summary>
/// <remarks>The module is typically added to an Autofac container during application startup. It currently
/// registers no components.</remarks>
public class ObmerioFontAwesomeFontIconsWpfModule : Module
{
    /// <summary>
    /// Intentionally registers nothing. Adding this module to a container changes no resolutions,
    /// so it is safe to include unconditionally.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
    }
}
