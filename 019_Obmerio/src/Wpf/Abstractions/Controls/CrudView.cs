/*
 * Base user control whose constructor merges a fixed set of theme resource dictionaries. They go
 * into the application resources, or into the control's own resources when no application exists.
 * Each dictionary is added only once, and only when its paired type can be resolved.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.Wpf.Abstractions.Controls;

public abstract class CrudView : UserControl
{
    /// <summary>
    /// Lock shared by every instance, so two constructors running at once cannot both add the same
    /// dictionary.
    /// </summary>
    private static readonly object SharedResourceSync = new();

    private static readonly (string TypeName, Uri Source)[] SharedResourceDictionaries =
    {
        (
            "Obmerio.Wpf.Abstractions.Converters.TitleConverter, Obmerio.Wpf.Abstractions",
            new Uri("/Obmerio.Wpf.Abstractions;component/Themes/Generic.xaml", UriKind.Relative)
        ),
        (
            "Obmerio.Wpf.Primitives.Helpers.L, Obmerio.Wpf.Primitives",
            new Uri("/Obmerio.Wpf.Primitives;component/Themes/Generic.xaml", UriKind.Relative)
        ),
    };

    protected CrudView()
    {
        EnsureSharedResources();
    }

    private void EnsureSharedResources()
    {
        var resources = Application.Current?.Resources ?? Resources;

        lock (SharedResourceSync)
        {
            foreach (var (typeName, source) in SharedResourceDictionaries)
            {
                // When the paired type cannot be resolved, that dictionary is skipped and never
                // loaded.
                if (Type.GetType(typeName) is null)
                {
                    continue;
                }

                // Comparing by Source means that building the view again does not merge a
                // duplicate dictionary.
                if (resources.MergedDictionaries.Any(dictionary => Equals(dictionary.Source, source)))
                {
                    continue;
                }

                resources.MergedDictionaries.Add(new ResourceDictionary { Source = source });
            }
        }
    }
}
