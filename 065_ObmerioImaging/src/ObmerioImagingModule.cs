using Autofac;

namespace Obmerio.Imaging;

/// <summary>
/// Autofac module for Obmerio.Imaging.
/// </summary>
/// <remarks>
/// <code>
/// builder.RegisterModule(new ObmerioImagingModule());
/// </code>
/// </remarks>
public sealed class ObmerioImagingModule : Module
{
    /// <inheritdoc />
    protected override void Load(ContainerBuilder builder)
    {
    }
}
