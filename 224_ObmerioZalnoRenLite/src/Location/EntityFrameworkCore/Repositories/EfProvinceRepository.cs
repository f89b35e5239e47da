/*
 * EF Core province repository built like the district one: the constructor hands a context from
 * the HostManager-resolved factory to the base repository, and the active-province query uses its
 * own disposable context.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;

public class EfProvinceRepository :
   ZalnoRenRepository<ProvinceEntity, Guid>, IProvinceRepository

{
    private IGenericDbContextFactory<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext> ContextFactory => HostManager
        .GetRequiredService<IGenericDbContextFactory<Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext>>();

    public EfProvinceRepository()
    {
        var context = this.ContextFactory.CreateDbContext();
        this.SetDbContext(context);
    }

    /// <summary>
    /// Lists provinces whose status equals "Active", ordered by name, from a context disposed once
    /// the list is read; an empty table gives an empty list.
    /// </summary>
    public async Task<List<ProvinceEntity>> GetUsableProvincesAsync()
    {
        using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.LocationsDbContext context = this.ContextFactory.CreateDbContext();
        return await context.Set<ProvinceEntity>()
            .Where(x => x.ProvinceStatu == "Active")
            .OrderBy(x => x.Name)
            .ToListAsync();
    }

}
