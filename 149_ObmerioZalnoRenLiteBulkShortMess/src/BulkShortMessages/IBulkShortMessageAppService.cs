/*
 * Declares the asynchronous operations for bulk messaging. They list customer balances and overdue
 * installments as candidate recipients, save a batch, and read batches, the items of a batch and
 * the items of a customer. Each result is wrapped in ServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public interface IBulkShortMessageAppService
{
   Task<ServiceResponse<List<CustomerBalanceDto>>> GetCustomerBalancesAsync(DateTime? startDate, DateTime? endDate);
   Task<ServiceResponse<List<OverdueInstallmentBalanceDto>>> GetOverdueInstallmentBalancesAsync(DateTime referenceDate);
   Task<ServiceResponse<List<OverdueInstallmentDetailDto>>> GetOverdueInstallmentDetailsAsync(DateTime referenceDate);
   Task<ServiceResponse<BulkShortMessageBatchDto>> SaveBatchAsync(BulkShortMessageBatchDto batch);
   Task<ServiceResponse<List<BulkShortMessageBatchDto>>> GetBatchesAsync();
   Task<ServiceResponse<List<BulkShortMessageItemDto>>> GetBatchItemsAsync(Guid batchId);
   Task<ServiceResponse<List<BulkShortMessageItemDto>>> GetCustomerItemsAsync(Guid customerId);
   /// <summary>
   /// Returns at most one item per Guid key, since dictionary keys are unique.
   /// </summary>
   Task<ServiceResponse<Dictionary<Guid, BulkShortMessageItemDto>>> GetLastMessagesByCustomerAsync();
}
