/*
 * Declares user data access: Guid-keyed CRUD and listing, plus lookup by user name and checking a
 * network credential.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using System.Net;
namespace Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;

public interface IUserDataService : IDataService<UserEntity, Guid>, IListDataService<UserEntity, Guid>
{
	Task<ServiceResponse<UserEntity>> GetByUserNameAsync(string username);
	Task<ServiceResponse<bool>> AuthenticateUserAsync(NetworkCredential credential);
}
