/*
 * Registers the stock and invoice screens: six view models go into the dependency-injection
 * container, and each is paired with the view type that displays it.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf
{
    public static class ServiceCollectionExtensions
    {

        public static IServiceCollection AddObmerioZalnoRenLiteStockWpf(this IServiceCollection services)
        {
            // Transient lifetime gives every resolution a fresh view model, so two open list or
            // edit screens never share state.
            services.AddTransient<ListOfStockTransactionViewModel>();
            services.AddTransient<AddOrEditStockTransactionViewModel>();


            services.AddTransient<ListOfStockTransactionDetailViewModel>();
            services.AddTransient<AddOrEditStockTransactionDetailViewModel>();

            services.AddTransient<ListOfInvoiceViewModel>();
            services.AddTransient<AddOrEditInvoiceViewModel>();


            // Each entry maps a view-model type to its view type; a view model registered above
            // with no entry here gets no view mapped by this call.
            DataTemplateHelper.RegisterDataTemplatesInCode([
                new(typeof(ListOfStockTransactionViewModel), typeof(ListOfStockTransaction)),
                new(typeof(AddOrEditStockTransactionViewModel), typeof(AddOrEditStockTransaction)),
                new(typeof(ListOfStockTransactionDetailViewModel), typeof(ListOfStockTransactionDetail)),
                new(typeof(AddOrEditStockTransactionDetailViewModel), typeof(AddOrEditStockTransactionDetail)),
                 new(typeof(ListOfInvoiceViewModel), typeof(ListOfInvoice)),
                new(typeof(AddOrEditInvoiceViewModel), typeof(AddOrEditInvoice)),
                ]);

            // Returning the same collection lets further registrations be chained.
            return services;
        }

    }
}
