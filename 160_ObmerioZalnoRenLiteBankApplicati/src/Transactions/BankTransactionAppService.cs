/*
 * Wraps the bank transaction repository for the application layer, turning its entity results into
 * results that carry BankTransactionDto. Each public method awaits one repository call, then
 * copies IsSuccess, Message, MessageKey, Details and Exception over unchanged, converting only the
 * payload. The same repository instance is passed to the generic base class and kept here for the
 * transaction-specific calls.
 */
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Transactions
{
    public class BankTransactionAppService :
        BankTransactionAppService<CreateBankTransactionInput, UpdateBankTransactionInput,
            BankTransactionDto>,
        IBankTransactionAppService
    {
        /// <summary>
        /// Holds the derived repository interface so that detail listing, reconciliation, cancel
        /// and reverse can be called, which the base class is not shown to expose.
        /// </summary>
        private readonly IBankTransactionRepository bankTransactionRepository;

        public BankTransactionAppService(IBankTransactionRepository bankTransactionRepository) : base(bankTransactionRepository)
        {
            this.bankTransactionRepository = bankTransactionRepository;
        }

        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
        {
            var serviceResponse = await bankTransactionRepository.GetDetailListAsync(dataSourceRequest);

            var response = new ServiceResponse<DataSourceResult>()
            {
                IsSuccess = serviceResponse.IsSuccess,
                Message = serviceResponse.Message,
                MessageKey = serviceResponse.MessageKey,
                Details = serviceResponse.Details,
                Exception = serviceResponse.Exception,
                Data = serviceResponse.Data != null
                    ? new DataSourceResult
                    {
                        Data = serviceResponse.Data.Data.Cast<Domain.ReportModels.ListOfBankTransaction>().Select(e => e.EntityToModel(new BankTransactionDto())).ToList(),
                        Total = serviceResponse.Data.Total
                    }
                    : null!
            };

            return response;
        }

        public async Task<ServiceResponse<BankTransactionDto>> MarkAsReconciledAsync(Guid id)
        {
            return MapEntity(await bankTransactionRepository.MarkAsReconciledAsync(id));
        }

        public async Task<ServiceResponse<BankTransactionDto>> ClearReconciliationAsync(Guid id)
        {
            return MapEntity(await bankTransactionRepository.ClearReconciliationAsync(id));
        }

        public async Task<ServiceResponse<BankTransactionDto>> CancelAsync(Guid id, string cancelReason)
        {
            return MapEntity(await bankTransactionRepository.CancelAsync(id, cancelReason));
        }

        public async Task<ServiceResponse<BankTransactionDto>> ReverseAsync(Guid id, string cancelReason)
        {
            return MapEntity(await bankTransactionRepository.ReverseAsync(id, cancelReason));
        }

        /// <summary>
        /// A null entity stays null through ?., so a failed cancel with IsSuccess false yields Data
        /// null rather than an empty DTO.
        /// </summary>
        private static ServiceResponse<BankTransactionDto> MapEntity(ServiceResponse<BankTransactionEntity> response)
        {
            return new ServiceResponse<BankTransactionDto>()
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data?.EntityToModel(new BankTransactionDto())
            };
        }
    }
}
