/*
 * Checks whether a user name is free by asking the user service for any other user whose trimmed
 * name matches case-insensitively; blank names count as free.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Validators;

public class UserValidator
{
    /// <summary>
    /// Resolved from HostManager on every access.
    /// </summary>
    IUserAppService dataService => HostManager.GetRequiredService<IUserAppService>();

    public UserValidator()
    {
    }

    /// <summary>
    /// Returns IsUserNameUnique's result unchanged.
    /// </summary>
    public async Task<bool> IsUserNameUniqueCached(string userName, Guid? userId = null)
    {
        var isUnique = await IsUserNameUnique(userName, userId);
        return isUnique;
    }

    public async Task<bool> IsUserNameUnique(string userName, Guid? userId = null)
    {
        if (string.IsNullOrWhiteSpace(userName))
            return true;

        var normalized = userName.Trim();

        // Passing userId skips that user, so editing keeps its own name; when null, every user is
        // compared.
        var response = await dataService.FirstOrDefaultAsync(w =>
            w.UserName != null && w.UserName.ToLower() == normalized.ToLower() && w.Id != userId);
        // A failed lookup also counts as unique.
        return !response.IsSuccess || response.Data == null;
    }
}
