/*
 * Application service for users, built on a generic base service plus a user repository. Username
 * lookups and credential checks go straight to the repository, while the active-user list reuses
 * the base GetAllAsync and filters in memory.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Users
{
    public class UserAppService(IUserRepository userRepository)
        : UserAppService<CreateUserInput, UpdateUserInput, UserDto>(userRepository), IUserAppService
    {
        private readonly IUserRepository userRepository = userRepository;

        public async Task<ServiceResponse<UserDto?>> GetByUserNameAsync(string username)
        {
            var rs = await userRepository.GetByUserNameAsync(username);
            // Copies every status field of the repository result unchanged and only maps the
            // entity to a UserDto; a null entity leaves Data null instead of failing.
            var data = new ServiceResponse<UserDto?>()
            {
                IsSuccess = rs.IsSuccess,
                Message = rs.Message,
                MessageKey = rs.MessageKey,
                Details = rs.Details,
                Exception = rs.Exception,
                Data = rs.Data?.EntityToModel<UserDto, UserEntity>(new UserDto())
            };

            return data;
        }

        public Task<ServiceResponse<bool>?> AuthenticateUserAsync(NetworkCredential credential)
        {
            return userRepository.AuthenticateUserAsync(credential);
        }

        public async Task<ServiceResponse<List<UserDto>?>> GetActiveUsersAsync()
        {
            var rs = await GetAllAsync();
            if (rs.IsSuccess && rs.Data != null)
            {
                // Filtering runs only on a successful result with data. Matching ignores case, so
                // "ACTIVE" and "active" both keep a user, while any other status, including null,
                // drops it.
                rs.Data = rs.Data
                    .Where(u => string.Equals(u.UserStatu, "Active", StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }

            return rs;
        }
    }
}
