/*
 * Gives UserPermissionEntity rows keyed by Guid the inherited ZalnoRenDataService operations and
 * adds no queries of its own. Like UserDataService, it creates a dedicated IdentityDbContext on
 * construction, so each instance has a separate context.
 */
using Microsoft.Extensions.DependencyInjection;

using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;


namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Services
{
    public class UserPermissionDataService : ZalnoRenDataService<UserPermissionEntity, Guid>, IUserPermissionDataService
    {
        public UserPermissionDataService()
        {
            SetDbContext(HostManager
                .GetRequiredService<IGenericDbContextFactory<IdentityDbContext>>()
                .CreateDbContext());
        }

    }
}
