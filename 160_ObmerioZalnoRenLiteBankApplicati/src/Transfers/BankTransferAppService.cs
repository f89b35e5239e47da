/*
 * Adds cancel and reverse operations for bank transfers on top of a generic transfer service that
 * takes the same repository. Each operation hands the id and reason to the repository, then turns
 * the repository's entity response into a DTO response. Status, messages, details and exception
 * are copied across unchanged, so callers see failures exactly as the repository reported them.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Transfers
{
    public class BankTransferAppService : BankTransferAppService<CreateBankTransferInput, UpdateBankTransferInput, BankTransferDto>, IBankTransferAppService
    {
        /// <summary>
        /// Kept here because the base class is given the repository only through its constructor,
        /// and the cancel and reverse calls below need it directly.
        /// </summary>
        private readonly IBankTransferRepository bankTransferRepository;

        public BankTransferAppService(IBankTransferRepository bankTransferRepository) : base(bankTransferRepository)
        {
            this.bankTransferRepository = bankTransferRepository;
        }

        public async Task<ServiceResponse<BankTransferDto>> CancelAsync(Guid id, string cancelReason)
        {
            var response = await bankTransferRepository.CancelAsync(id, cancelReason);
            return MapEntity(response);
        }

        /// <summary>
        /// The reason argument is named cancelReason but is passed as the reverse reason.
        /// </summary>
        public async Task<ServiceResponse<BankTransferDto>> ReverseAsync(Guid id, string cancelReason)
        {
            var response = await bankTransferRepository.ReverseAsync(id, cancelReason);
            return MapEntity(response);
        }

        /// <summary>
        /// When Data is null, for example on a failed call, the result keeps null data instead of
        /// an empty DTO. Otherwise the entity is copied into a new BankTransferDto.
        /// </summary>
        private static ServiceResponse<BankTransferDto> MapEntity(ServiceResponse<Domain.Entities.BankTransferEntity> response)
        {
            return new ServiceResponse<BankTransferDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data == null ? null : response.Data.EntityToModel<BankTransferDto, Domain.Entities.BankTransferEntity>(new BankTransferDto())
            };
        }
    }
}
