/*
 * Registers implicit DataTemplates in the application resources, so WPF builds the given view type
 * for each view model type it shows as content.
 */
using System.Windows;

namespace Obmerio.Wpf.Abstractions.Helpers;

public static class DataTemplateHelper
{
    public static void AddTemplateIfMissing(Type viewModelType, Type viewType)
    {
        var res = Application.Current.Resources;
        var templateKey = new DataTemplateKey(viewModelType);
        // The first template registered for a view model type stays; later calls with another view
        // type are ignored. This method needs a running Application.
        if (res.Contains(templateKey)) return;
        var dataTemplate = new DataTemplate(viewModelType)
        {
            VisualTree = new FrameworkElementFactory(viewType)
        };
        res.Add(templateKey, dataTemplate);
    }

    public static bool RegisterDataTemplatesInCode(List<Tuple<Type, Type>> templates)
    {
        bool templatesRegistered;

        if (Application.Current is { } app)
        {
            templatesRegistered = false;

            // When the app has no window yet, registration waits for Startup. The return value is
            // fixed before this handler runs, so in that case it stays false.
            app.Startup += (sender, e) =>
            {
                foreach (var template in templates)
                {
                    DataTemplateHelper.AddTemplateIfMissing(template.Item1, template.Item2);
                }
                templatesRegistered = true;
            };

            // Existing windows mean Startup may already have passed, so the templates are added
            // now. If Startup still fires later, the handler runs again, but duplicates are
            // skipped.
            if (Application.Current.MainWindow is not null ||
                Application.Current.Windows.Count > 0)
            {
                foreach (var template in templates)
                {
                    DataTemplateHelper.AddTemplateIfMissing(template.Item1, template.Item2);
                }
                templatesRegistered = true;
            }
            return templatesRegistered;
        }
        else return false;
    }
}
