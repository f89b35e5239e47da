/*
 * Registers the contact data service with dependency injection under both the generic entity
 * interface and the contact-specific interface, returning the same collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Contact.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Services;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteContactEntityFrameworkCore(this IServiceCollection services)
    {
        // Transient lifetime means every resolution builds a new ContactDataService, and with it a
        // new database context.
        services.AddTransient<IDataService<ContactEntity, Guid>, ContactDataService>();

        services.AddTransient<IContactDataService, ContactDataService>();

        return services;
    }
}
