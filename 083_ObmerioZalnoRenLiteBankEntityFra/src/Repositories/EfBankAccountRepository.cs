/*
 * Stores bank accounts through Entity Framework, checking each account's branch and stamping dates
 * before saving, refusing deletes while transactions or transfers still use the account, and
 * building a grid list with running balances. Add and Update both call NormalizeBankBranchAsync
 * first and return its failure unchanged; only after that passes do they stamp dates and defer to
 * the base repository. The branch, transaction and transfer repositories are fetched from
 * HostManager on every use. GetDetailListAsync reads accounts, transactions and branches into
 * memory, totals posted amounts per account, and only then applies the grid request.
 */
using System.Linq.Expressions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories
{
    public class EfBankAccountRepository : ZalnoRenRepository<BankAccountEntity, Guid>, IBankAccountRepository
    {
        private const string PostedStatusCode = "Posted";
        private IBankBranchRepository EfBankBranchRepository => HostManager.GetRequiredService<IBankBranchRepository>();
        private IBankTransactionRepository EfBankTransactionRepository => HostManager.GetRequiredService<IBankTransactionRepository>();
        private IBankTransferRepository EfBankTransferRepository => HostManager.GetRequiredService<IBankTransferRepository>();
        public EfBankAccountRepository()
        {
            // The repository builds its own BanksDbContext from the factory and hands it to the
            // base class, so its context is not shared with the sibling repositories it resolves.
            SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
        }
        public override async Task<ServiceResponse<BankAccountEntity>> AddAsync(BankAccountEntity entity, bool autoSave = true)
        {
            var branchValidationResult = await NormalizeBankBranchAsync(entity);
            if (!branchValidationResult.IsSuccess)
            {
                return ServiceResponseBuilder.FromResult(branchValidationResult, entity);
            }
            // A caller-supplied CreatedDate is kept; only a null one gets the current local time.
            entity.CreatedDate ??= DateTime.Now;
            NormalizeOpeningBalanceDate(entity);
            return await base.AddAsync(entity, autoSave);
        }
        public override async Task<ServiceResponse<BankAccountEntity>> UpdateAsync(Guid id, BankAccountEntity entity, bool autoSave = true)
        {
            var branchValidationResult = await NormalizeBankBranchAsync(entity);
            if (!branchValidationResult.IsSuccess)
            {
                return ServiceResponseBuilder.FromResult(branchValidationResult, entity);
            }
            // Unlike CreatedDate, UpdatedDate is overwritten on every update.
            entity.UpdatedDate = DateTime.Now;
            NormalizeOpeningBalanceDate(entity);
            return await base.UpdateAsync(id, entity, autoSave);
        }
        public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
        {
            // If the transaction lookup fails, that failure is returned at once and transfers are
            // never checked.
            var transactionResult = await EfBankTransactionRepository.AnyAsync(x => x.BankAccountId == id);
            if (!transactionResult.TryGetData(out var hasTransaction))
            {
                return ServiceResponseBuilder.FromResult<bool>(transactionResult, false);
            }
            // An account counts as in use whether it is the source or the target of a transfer.
            var transferResult = await EfBankTransferRepository.AnyAsync(x => x.SourceBankAccountId == id || x.TargetBankAccountId == id);
            if (!transferResult.TryGetData(out var hasTransfer))
            {
                return ServiceResponseBuilder.FromResult<bool>(transferResult, false);
            }
            if (hasTransaction || hasTransfer)
            {
                // With both kinds found, the two texts are joined; with only transfers, the
                // message starts with a space.
                string message = hasTransaction ? $"Found bank transactions with BankAccountId={id}" : "";
                message += hasTransfer ? $" Found bank transfers with BankAccountId={id}" : "";
                return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], null, message);
            }
            // The base hook runs only when no transaction or transfer refers to the account.
            return await base.OnBeforeDelete(id);
        }
        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
        {
            // All rows are loaded because balances must be totalled before the grid request
            // filters or pages them at the end.
            var accountsResult = await ReadAllAsync();
            if (!accountsResult.TryGetData(out var accounts))
            {
                return ServiceResponseBuilder.FromResult(accountsResult, (DataSourceResult?)null);
            }
            var transactionsResult = await EfBankTransactionRepository.ReadAllAsync();
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, (DataSourceResult?)null);
            }
            // Only posted transactions with an account count; direction "In" adds to Input, "Out"
            // to Output, other codes are ignored, and a null amount counts as zero. For example,
            // posted In 100, In 50 and Out 30 give Input 150 and Output 30.
            var transactionTotalsByAccount = transactions.Where(w => w.StatusCode == PostedStatusCode && w.BankAccountId != null).GroupBy(g => g.BankAccountId!.Value).ToDictionary(g => g.Key, g => new
            {
                Input = g.Where(w => w.DirectionCode == "In").Sum(s => s.Amount ?? 0m),
                Output = g.Where(w => w.DirectionCode == "Out").Sum(s => s.Amount ?? 0m)
            });
            var banksResult = await EfBankBranchRepository.ReadAllAsync();
            if (!banksResult.TryGetData(out var bankBranches))
            {
                return ServiceResponseBuilder.FromResult(banksResult, (DataSourceResult?)null);
            }
            // ToDictionary throws if two branches share an Id.
            var banksById = bankBranches.ToDictionary(k => k.Id, v => v);
            var items = new List<ListOfBankAccount>();
            foreach (var account in accounts)
            {
                // An account with no posted transactions leaves totals null, so its input and
                // output fall to zero.
                transactionTotalsByAccount.TryGetValue(account.Id, out var totals);
                var input = totals?.Input ?? 0m;
                var output = totals?.Output ?? 0m;
                var openingBalance = account.OpeningBalance ?? 0m;
                // The branch is null when the account has no branch id or the id is not among the
                // loaded branches, leaving BranchCode and BranchName null.
                var bank = account.BankBranchId != null && banksById.TryGetValue(account.BankBranchId.Value, out var branch) ? branch : null;
                // BankBalance is opening balance plus input minus output; with opening 1000 and
                // the totals above it is 1000 + 150 - 30 = 1120.
                items.Add(new ListOfBankAccount
                {
                    Id = account.Id,
                    BankId = account.BankId,
                    BankBranchId = account.BankBranchId,
                    AccountCode = account.AccountCode,
                    AccountName = account.AccountName,
                    AccountTypeCode = account.AccountTypeCode,
                    CurrencyType = account.CurrencyType,
                    IBAN = account.IBAN,
                    AccountNo = account.AccountNo,
                    BranchCode = bank?.Code,
                    BranchName = bank?.Name,
                    OpeningBalance = account.OpeningBalance,
                    OpeningBalanceDate = account.OpeningBalanceDate,
                    BankAccountStatu = account.BankAccountStatu,
                    Description = account.Description,
                    CreatedDate = account.CreatedDate,
                    UpdatedDate = account.UpdatedDate,
                    BankInput = input,
                    BankOutput = output,
                    BankBalance = openingBalance + input - output
                });
            }
            var dataSourceResult = await items.ToDataSourceResultAsync(dataSourceRequest);
            // The response is built from accountsResult, so that read's status carries through to
            // the returned list.
            return ServiceResponseBuilder.FromResult(accountsResult, dataSourceResult);
        }
        private static void NormalizeOpeningBalanceDate(BankAccountEntity? entity)
        {
            // A null or zero opening balance leaves the date alone, and an existing date is never
            // replaced.
            if (entity?.OpeningBalance is { } openingBalance && openingBalance != 0m)
            {
                entity.OpeningBalanceDate ??= DateTime.Now;
            }
        }
        private async Task<ServiceResponse> NormalizeBankBranchAsync(BankAccountEntity? entity)
        {
            // An account without a branch passes, and its BankId is left as given.
            if (entity is null || entity.BankBranchId == null)
            {
                return ServiceResponseBuilder.FromResult();
            }
            var branchResult = await EfBankBranchRepository.GetByIdAsync(entity.BankBranchId.Value);
            if (!branchResult.TryGetData(out var bankBranch))
            {
                // A failed branch lookup is passed back as is.
                return ServiceResponseBuilder.FromResult((ServiceResponse)branchResult);
            }
            if (bankBranch is null)
            {
                return ServiceResponseBuilder.Failure(L["BankBranch_NotFound"]);
            }
            // A given BankId must match the branch's bank; a null one is filled from the branch
            // below.
            if (entity.BankId != null && entity.BankId.Value != bankBranch.BankId)
            {
                return ServiceResponseBuilder.Failure(L["BankAccount_BranchDoesNotBelongToBank"]);
            }
            entity.BankId ??= bankBranch.BankId;
            return ServiceResponseBuilder.FromResult();
        }
    }
}
