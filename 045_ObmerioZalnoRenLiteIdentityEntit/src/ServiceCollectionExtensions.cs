/*
 * Registers the EF Core user and user-permission data services, each under both the generic
 * IDataService<TEntity, Guid> contract and its own domain interface, and returns the same
 * collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;

using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddObmerioZalnoRenLiteIdentityEntityFrameworkCore(this IServiceCollection services)
        {
            // With transient lifetime, every resolution yields a separate instance, and each
            // instance creates its own DbContext.
            services.AddTransient<IDataService<UserEntity, Guid>, UserDataService>();

            services.AddTransient<IUserDataService, UserDataService>();

            services.AddTransient<IDataService<UserPermissionEntity, Guid>, UserPermissionDataService>();

            services.AddTransient<IUserPermissionDataService, UserPermissionDataService>();

            return services;
        }
    }
}
