/*
 * Registers the Entity Framework Core stock data services as transient dependency-injection
 * services, binding each implementation both to the generic data-service interface for its entity
 * with an int key and to its own specific interface.
 */
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteStockEntityFrameworkCore(this IServiceCollection services)
    {
        // Transactions
        services.AddTransient<Obmerio.Core.Data.IDataService<Domain.Entities.StockTransactionEntity, int>, Services.StockTransactionDataService>();
        // Because registrations are transient, resolving the generic and the specific interface
        // yields two separate instances of the same class.
        services.AddTransient<IStockTransactionDataService, Services.StockTransactionDataService>();
        services.AddTransient<Obmerio.Core.Data.IDataService<Domain.Entities.StockTransactionDetailEntity, int>, Services.StockTransactionDetailDataService>();
        services.AddTransient<IStockTransactionDetailDataService, Services.StockTransactionDetailDataService>();

        // Invoices
        services.AddTransient<Obmerio.Core.Data.IDataService<Domain.ReportModels.Invoice, int>, Services.InvoiceDataService>();
        // Invoices use a report model rather than an entity type, still keyed by int.
        services.AddTransient<IInvoiceDataService, Services.InvoiceDataService>();

        // Returning the same collection lets callers chain further registrations.
        return services;
    }
}
