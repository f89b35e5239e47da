/*
 * Registers the product module's WPF view models as transient services in the dependency injection
 * container and hands a helper pairs of view-model and view types, so each view model has a
 * matching view. Because each registration is transient, every resolution creates a fresh view
 * model. The view pairing is done by a static helper call during this method, not through the
 * container.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteProductWpf(this IServiceCollection services)
        {
            services.AddTransient<AddOrEditProductViewModel>();
            services.AddTransient<AddOrEditProductGroupViewModel>();
            services.AddTransient<AddOrEditProductBrandViewModel>();

            services.AddTransient<ListOfProductViewModel>();
            services.AddTransient<ListOfProductGroupViewModel>();
            services.AddTransient<ListOfProductBrandViewModel>();
            services.AddTransient<ListOfProductSalesDetailViewModel>();
            services.AddTransient<ListOfProductTransactionViewModel>();

            // Each pair maps one view model type to the view that displays it; all eight view
            // models registered above get exactly one pair.
            DataTemplateHelper.RegisterDataTemplatesInCode(new(typeof(ListOfProductViewModel), typeof(ListOfProduct)),
                new(typeof(ListOfProductGroupViewModel), typeof(ListOfProductGroup)),
                new(typeof(ListOfProductBrandViewModel), typeof(ListOfProductBrand)),
                new(typeof(ListOfProductSalesDetailViewModel), typeof(ListOfProductSalesDetail)),
                new(typeof(ListOfProductTransactionViewModel), typeof(ListOfProductTransaction)),
                new(typeof(AddOrEditProductViewModel), typeof(AddOrEditProduct)),
                new(typeof(AddOrEditProductGroupViewModel), typeof(AddOrEditProductGroup)),
                new(typeof(AddOrEditProductBrandViewModel), typeof(AddOrEditProductBrand))
                );
            // Returns the same collection so calls can be chained.
            return services;
        }
    }
}
