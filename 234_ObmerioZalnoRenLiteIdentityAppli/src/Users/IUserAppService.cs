/*
 * Declares the user service contract: generic create, update and read over Guid keys, plus lookup
 * by user name, active-user listing and credential checks.
 */
using System.Net;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users
{
    public interface IUserAppService : IAppService<CreateUserInput, UpdateUserInput, UserDto, Guid>
    {
       Task<ServiceResponse<UserDto>> GetByUserNameAsync(string username);
       Task<ServiceResponse<List<UserDto>>> GetActiveUsersAsync();
       Task<ServiceResponse<bool>> AuthenticateUserAsync(NetworkCredential credential);
    }
}
