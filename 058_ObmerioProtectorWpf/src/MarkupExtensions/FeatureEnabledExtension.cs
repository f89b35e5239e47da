using System.Windows.Markup;

namespace Obmerio.Protector.Wpf.MarkupExtensions;

/// <summary>
/// XAML markup extension that evaluates a license feature and returns <see cref="bool"/>.
/// Prefer <see cref="FeatureManager.IsFeatureEnabled"/> for non-UI logic.
/// </summary>
[MarkupExtensionReturnType(typeof(bool))]
public sealed class FeatureEnabledExtension : MarkupExtension
{
    /// <summary>
    /// License feature key (e.g. "premium").
    /// </summary>
    [ConstructorArgument("featureName")]
    public string FeatureName { get; set; } = string.Empty;

    /// <summary>
    /// Empty constructor for XAML (bind <see cref="FeatureName"/>).
    /// </summary>
    public FeatureEnabledExtension()
    {
    }

    /// <summary>
    /// Feature-name constructor.
    /// </summary>
    public FeatureEnabledExtension(string featureName) => FeatureName = featureName;

    /// <inheritdoc />
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A blank key yields false without consulting FeatureManager.
        if (string.IsNullOrWhiteSpace(FeatureName))
        {
            return false;
        }

        // Evaluated once when the XAML loads; the value does not follow later license changes.
        return FeatureManager.IsFeatureEnabled(FeatureName);
    }
}
