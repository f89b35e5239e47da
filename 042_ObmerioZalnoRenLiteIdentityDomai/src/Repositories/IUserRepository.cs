using System.Net;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;

/// <summary>
/// User storage with the sign-in lookups.
/// </summary>
public interface IUserRepository :
    IRepository<UserEntity, Guid>,
    IListRepository<UserEntity, Guid>
{
    Task<ServiceResponse<UserEntity>> GetByUserNameAsync(string username);

    /// <summary>
    /// True when an active user has this user name and password.
    /// </summary>
    Task<ServiceResponse<bool>> AuthenticateUserAsync(NetworkCredential credential);
}
