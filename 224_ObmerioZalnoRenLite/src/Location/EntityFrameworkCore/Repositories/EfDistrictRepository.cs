/*
 * EF Core district repository: the constructor builds one context from the HostManager-resolved
 * factory and gives it to the base repository, while the active-district query opens its own
 * short-lived context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;

public class EfDistrictRepository :
    ZalnoRenRepository<DistrictEntity, Guid>, IDistrictRepository
{

    /// <summary>
    /// Looked up again on every access, not cached.
    /// </summary>
    private IGenericDbContextFactory<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext> ContextFactory => HostManager
        .GetRequiredService<IGenericDbContextFactory<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext>>();

    public EfDistrictRepository()
    {
        var context = this.ContextFactory.CreateDbContext();
        this.SetDbContext(context);
    }

    /// <summary>
    /// Returns districts of the given province with status exactly "Active", sorted by name, or an
    /// empty list; its separate context is disposed on return and does not see unsaved changes in
    /// the base context.
    /// </summary>
    public async Task<List<DistrictEntity>> GetUsableDistrictsByProvinceIdAsync(Guid provinceId)
    {
        using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext context = this.ContextFactory.CreateDbContext();
        return await context.Set<DistrictEntity>()
            .Where(x => x.ProvinceId == provinceId && x.DistrictStatu == "Active")
            .OrderBy(x => x.Name)
            .ToListAsync();
    }

}
