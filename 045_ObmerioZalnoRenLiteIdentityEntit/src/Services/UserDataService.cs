/*
 * Provides user lookups and credential checks over UserEntity records through IdentityDbContext.
 * The constructor creates its own context from a factory that it resolves through HostManager.
 * Both queries pass predicates to the inherited ZalnoRenDataService helpers.
 */
using Microsoft.Extensions.DependencyInjection;

using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

using System.Net;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Services
{
    public class UserDataService : ZalnoRenDataService<UserEntity, Guid>, IUserDataService
    {
        /// <summary>
        /// The factory is looked up through HostManager instead of being injected, so it must be
        /// resolvable there whenever the container builds this service.
        /// </summary>
        public UserDataService()
        {
            SetDbContext(HostManager
                .GetRequiredService<IGenericDbContextFactory<IdentityDbContext>>()
                .CreateDbContext());
        }

        public async Task<ServiceResponse<UserEntity?>> GetByUserNameAsync(string username)
        {
            return await FirstOrDefaultAsync(a => a.UserName == username);
        }

        /// <summary>
        /// Returns true when at least one user matches both the user name and the password from the
        /// credential exactly.
        /// </summary>
        public async Task<ServiceResponse<bool>> AuthenticateUserAsync(NetworkCredential credential)
        {
            return await AnyAsync(a => a.UserName == credential.UserName &&  a.Password == credential.Password);
        }
    }
}
