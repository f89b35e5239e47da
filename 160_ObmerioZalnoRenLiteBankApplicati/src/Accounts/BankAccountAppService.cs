/*
 * Application service that turns bank account repository results into BankAccountDto responses.
 * Each method copies the repository's success flag, messages, details and exception into a new
 * ServiceResponse, then maps the returned entities to DTOs with EntityToModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Extensions;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Accounts {
    public class BankAccountAppService : BankAccountAppService<CreateBankAccountInput, UpdateBankAccountInput, BankAccountDto>, IBankAccountAppService {
        private readonly IBankAccountRepository bankAccountRepository;

        /// <summary>
        /// The same repository instance goes to the base class and to this field, so base and
        /// derived methods share one data source.
        /// </summary>
        public BankAccountAppService(IBankAccountRepository bankAccountRepository) : base(bankAccountRepository) {
            this.bankAccountRepository = bankAccountRepository;
        }

        /// <summary>
        /// Rows come back as ListOfBankAccount report models and are cast before mapping; Cast
        /// throws if any row has another type.
        /// </summary>
        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest) {

            var readAll = await this.bankAccountRepository.GetDetailListAsync(dataSourceRequest);

            var result = new ServiceResponse<DataSourceResult>() {
                IsSuccess = readAll.IsSuccess,
                Message = readAll.Message,
                MessageKey = readAll.MessageKey,
                Details = readAll.Details,
                Exception = readAll.Exception
            };

            // Total is taken from the repository rather than counted here, so it can exceed the
            // page's row count when the request pages.
            result.Data = readAll.Data != null ? new DataSourceResult {
                Data = readAll.Data.Data.Cast<Domain.ReportModels.ListOfBankAccount>().Select(e => e.EntityToModel<BankAccountDto, Domain.ReportModels.ListOfBankAccount>(new BankAccountDto())).ToList(),
                Total = readAll.Data.Total
            } : null;

            return result;
        }

        public async Task<ServiceResponse<List<BankAccountDto>>> GetUsableBankAccountsAsync() {
            var readAll = await bankAccountRepository.ReadAllAsync();

            var result = new ServiceResponse<List<BankAccountDto>>() {
                IsSuccess = readAll.IsSuccess,
                Message = readAll.Message,
                MessageKey = readAll.MessageKey,
                Details = readAll.Details,
                Exception = readAll.Exception
            };

            // Only rows whose status equals "Active" exactly, case-sensitive, are kept; null
            // repository data gives an empty list, not null.
            result.Data = readAll.Data?.Where(e => e.BankAccountStatu == "Active").Select(e => e.EntityToModel<BankAccountDto, Domain.Entities.BankAccountEntity>(new BankAccountDto())).ToList() ?? new List<BankAccountDto>();
           
            return result;
        }
    }
}
