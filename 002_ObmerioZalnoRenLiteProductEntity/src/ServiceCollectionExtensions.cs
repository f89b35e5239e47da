/*
 * Registers the product data services in the dependency injection container as transient services.
 * The brand, group and product services are each registered twice, under the generic
 * IDataService<TEntity, Guid> contract and under their own domain interface, so callers can
 * resolve them either way. The sales detail and transaction services are registered only under
 * their own interfaces. The same collection is returned so registration calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Services;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteProductEntityFrameworkCore(this IServiceCollection services)
        {
            // Because these are transient, resolving the generic contract and the domain interface
            // in the same scope yields two separate instances, not one shared object.
            services.AddTransient<Obmerio.Core.Data.IDataService<Domain.Entities.ProductBrandEntity, Guid>, ProductBrandDataService>();
            services.AddTransient<Domain.DataServices.IProductBrandDataService, ProductBrandDataService>();
            services.AddTransient<Obmerio.Core.Data.IDataService<Domain.Entities.ProductGroupEntity, Guid>, ProductGroupDataService>();
            services.AddTransient<Domain.DataServices.IProductGroupDataService, ProductGroupDataService>();
            services.AddTransient<Obmerio.Core.Data.IDataService<Domain.Entities.ProductEntity, Guid>, ProductDataService>();
            services.AddTransient<Domain.DataServices.IProductDataService, ProductDataService>();
            services.AddTransient<IProductSalesDetailDataService, ProductSalesDetailDataService>();
            services.AddTransient<IProductTransactionDataService, ProductTransactionDataService>();

            // Returning the incoming collection lets startup code chain further Add calls.
            return services;
        }
    }
}
