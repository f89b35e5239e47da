/*
 * Stores customer name/value properties through the shared property repository base, mapping
 * between CustomerPropertyEntity rows and GenericPropertyItem, whose MasterId stands for the
 * customer id.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

/// <summary>
/// Name/value properties of customers. As IGenericPropertyService the MasterId of an item is the
/// customer id.
/// </summary>
public class EfCustomerPropertyRepository : ZalnoRenPropertyRepository<CustomerPropertyEntity>,
    ICustomerPropertyRepository
{
    public EfCustomerPropertyRepository()
    {
        // Each repository instance gets its own context from the CustomersDbContext factory that
        // the current provider's module registered.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public override Task<ServiceResponse<List<CustomerPropertyEntity>>> GetPropertiesAsync(Guid customerId)
        => GetListAsync(x => x.CustomerId == customerId);

    protected override CustomerPropertyEntity ToEntity(GenericPropertyItem item, CustomerPropertyEntity entity)
    {
        // Id is not set here, so the entity being updated keeps its own.
        entity.CustomerId = item.MasterId;
        entity.Name = item.Name;
        entity.Value = item.Value;
        return entity;
    }

    /// <summary>
    /// A property with no CustomerId comes out with MasterId set to Guid.Empty, because MasterId
    /// cannot be null.
    /// </summary>
    protected override GenericPropertyItem ToItem(CustomerPropertyEntity e)
        => new() { Id = e.Id, MasterId = e.CustomerId ?? Guid.Empty, Name = e.Name, Value = e.Value };
}
