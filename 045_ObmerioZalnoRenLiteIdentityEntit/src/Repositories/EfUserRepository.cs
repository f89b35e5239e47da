/*
 * User repository over its own new IdentityDbContext, adding a credential check, lookup by name
 * and a delete guard that asks two other repositories, resolved by name, whether rows still carry
 * the user name.
 */
using System.Net;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Repositories;

public class EfUserRepository : ZalnoRenRepository<UserEntity, Guid>, IUserRepository
{
    public EfUserRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<IdentityDbContext>>().CreateDbContext());
    }


    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // If the user cannot be loaded, the check ends with a failure and the delete does not go
        // ahead.
        if (!(await GetByIdAsync(id)).TryGetData(out var appEntity)) return ServiceResponseBuilder.Failure<bool>();
        
        var stockTransactionResponse = await HostManager
                .GetRequiredService<IListBaseRepository>("EfStockTransactionRepository")
                .AnyAsync($"UserName == \"{appEntity.UserName}\"");
        // If the query itself fails, its response is passed on as the result instead of a yes or
        // no.
        if (!stockTransactionResponse.TryGetData(out var stockTransactionAny))
            return ServiceResponseBuilder.FromResult<bool>(stockTransactionResponse, true);
        
        var stockTransactionDetailResponse = await HostManager
                .GetRequiredService<IListBaseRepository>("EfStockTransactionDetailRepository")
                .AnyAsync($"UserName == \"{appEntity.UserName}\"");
        if (!stockTransactionDetailResponse.TryGetData(out var stockTransactionDetailAny))
            return ServiceResponseBuilder.FromResult<bool>(stockTransactionDetailResponse, true);
        
        // A row with this user name in either table blocks the delete; for example, one stock
        // transaction detail row is enough.
        if (stockTransactionAny || stockTransactionDetailAny)
        {
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"]);
        }
        
        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<bool>> AuthenticateUserAsync(NetworkCredential credential)
    {
        // Succeeds with true only when name and password match exactly and the status is the
        // string Active.
        return await base.AnyAsync(
            a => a.UserName == credential.UserName &&
                 a.Password == credential.Password &&
                 a.UserStatu == "Active");
    }
    public async Task<ServiceResponse<UserEntity>> GetByUserNameAsync(string username)
    {
        // Returns the first user with this exact name, or whatever the base returns when none
        // exists.
        return await base.FirstOrDefaultAsync(a => a.UserName ==  username);
    }
}
