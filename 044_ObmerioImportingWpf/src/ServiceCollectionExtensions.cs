/*
 * Registers the CSV importer view model for dependency injection and pairs it with the CsvImporter
 * view through a code-built data template, skipping the template step once a registration has
 * succeeded.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

using Obmerio.Importing.Wpf.UI;
using Obmerio.Importing.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Importing.Wpf;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so shared by every call; it stays false while the helper reports failure, letting a
    /// later call retry.
    /// </summary>
    private static Boolean templatesRegistered;

    public static IServiceCollection AddObmerioImportingWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull (services);

        // TryAdd keeps any existing registration, so repeated calls add no duplicate.
        services.TryAddTransient<CsvImporterViewModel> ();

        if (!templatesRegistered)
        {
            var pairs = new List<Tuple<Type, Type>>
            {
                new (typeof (CsvImporterViewModel),     typeof (CsvImporter))
            };

            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode (pairs);
        }

        return services;
    }
}
