using System.Windows;
using System.Windows.Markup;

namespace Obmerio.Protector.Wpf.MarkupExtensions;

/// <summary>
/// XAML markup extension returning <see cref="Visibility"/> from a license feature.
/// </summary>
[MarkupExtensionReturnType(typeof(Visibility))]
public sealed class FeatureVisibilityExtension : MarkupExtension
{
    /// <summary>
    /// License feature key matched against the active <see cref="Models.License.BaseLicense"/>.
    /// </summary>
    [ConstructorArgument("featureName")]
    public string FeatureName { get; set; } = string.Empty;

    /// <summary>
    /// When <c>true</c> disabled features fold to <see cref="Visibility.Hidden"/> instead of
    /// <see cref="Visibility.Collapsed"/> (keeps layout space).
    /// </summary>
    public bool UseHidden { get; set; }

    /// <summary>
    /// Empty constructor for XAML.
    /// </summary>
    public FeatureVisibilityExtension()
    {
    }

    /// <summary>
    /// Feature-name constructor.
    /// </summary>
    public FeatureVisibilityExtension(string featureName) => FeatureName = featureName;

    /// <inheritdoc />
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A blank key is treated as a disabled feature and honours UseHidden.
        if (string.IsNullOrWhiteSpace(FeatureName))
        {
            return UseHidden ? Visibility.Hidden : Visibility.Collapsed;
        }

        // Evaluated once at XAML load; visibility does not update if the license changes
        // afterwards.
        return FeatureManager.IsFeatureEnabled(FeatureName)
            ? Visibility.Visible
            : (UseHidden ? Visibility.Hidden : Visibility.Collapsed);
    }
}
