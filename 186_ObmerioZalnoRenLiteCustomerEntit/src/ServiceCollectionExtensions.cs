/*
 * Registers data services for customer groups, customers and customer transactions with the
 * dependency injection container. Each implementation is registered twice: once under the generic
 * IDataService contract keyed by int and once under its own specific interface.
 */
#region Using Directives

using Microsoft.Extensions.DependencyInjection;

using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Services;

#endregion

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore
{
    /// <summary>
    /// Provides extension methods for <see cref="IServiceCollection"/>.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the Obmerio ZalnoRen Lite Customer entity framework core data services.
        /// </summary>
        /// <param name="services">The service collection.</param>
        /// <returns>The <see cref="IServiceCollection"/>.</returns>
        public static IServiceCollection AddObmerioZalnoRenLiteCustomerEntityFrameworkCore(this IServiceCollection services)
        {
            // Because the lifetime is transient, resolving the generic and the specific interface
            // in the same scope yields two separate CustomerGroupDataService instances, and they
            // share no state.
            services.AddTransient<IDataService<CustomerGroupEntity, int>, CustomerGroupDataService>();
            services.AddTransient<ICustomerGroupDataService, CustomerGroupDataService>();

            services.AddTransient<IDataService<CustomerEntity, int>, CustomerDataService>();
            services.AddTransient<ICustomerDataService, CustomerDataService>();

            // Transaction services follow the same pairing, so consumers may depend on either the
            // generic or the specific contract.
            services.AddTransient<IDataService<CustomerTransactionEntity, int>, CustomerTransactionDataService>();
            services.AddTransient<ICustomerTransactionDataService, CustomerTransactionDataService>();

            // Returning the same collection lets callers chain further registrations.
            return services;
        }
    }
}
