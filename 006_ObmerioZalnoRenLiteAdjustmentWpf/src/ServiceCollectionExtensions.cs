using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf
{
    /// <summary>
    /// Registers the add-or-edit settings screen; call it while the service collection is being
    /// built so the view model can be resolved.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Adds all necessary services for the Lite.Adjustment.Wpf module to the IServiceCollection.
        /// This method registers the ViewModel and view related to adding or editing adjustments.
        /// </summary>
        /// <param name="services">The service collection where the new services will be registered.</param>
        /// <returns>The updated IServiceCollection including the registered services.</returns>
        public static IServiceCollection AddObmerioZalnoRenLiteAdjustmentWpf(this IServiceCollection services)
        {
            // Register the ViewModel for adding or editing adjustment entries
            services.AddTransient<AddOrEditAdjustmentViewModel>();

            // Register the data template association between ViewModel and View in code
            DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                // Connects AddOrEditAdjustmentViewModel with AddOrEditAdjustment
                new(typeof(AddOrEditAdjustmentViewModel), typeof(AddOrEditAdjustment))
            ]);

            // The returned collection is the same instance that was passed in, so further
            // registrations can be chained.
            return services;
        }
    }
}
