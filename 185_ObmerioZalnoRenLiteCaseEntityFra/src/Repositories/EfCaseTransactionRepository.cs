/*
 * Keeps case transactions in sync with two related stores: the customer ledger and the installment
 * links. Adding or updating a case transaction creates or updates one customer transaction, found
 * by the receipt key "Kasa" plus the case transaction id. Deleting removes, in this order, the
 * installment links, the customer transaction and then the case transaction. When the record has a
 * transfer counterpart, both sides go through this order. The other repositories and the SQL
 * script service are looked up from HostManager whenever they are used. Every step reports its
 * result through ServiceResponse values, and the first failure stops the chain.
 */
using System.Linq;
using System.Linq.Expressions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;

public class EfCaseTransactionRepository : ZalnoRenRepository<CaseTransactionEntity, Guid>,
ICaseTransactionRepository
{
/// <summary>
/// Expression-bodied property, so it asks HostManager for the service again on each access instead
/// of keeping it in a field.
/// </summary>
ICustomerTransactionRepository _customerTransactionDataService
=> HostManager.GetRequiredService<ICustomerTransactionRepository>();

IInstallmentCaseTransactionRepository _installmentEfCaseTransactionRepository
=> HostManager.GetRequiredService<IInstallmentCaseTransactionRepository>();
/// <summary>
/// Gets the DbContext from the registered CasesDbContext factory, so the repository is ready for
/// base operations as soon as it is constructed.
/// </summary>
public EfCaseTransactionRepository()
{
SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CasesDbContext>>().CreateDbContext());
}

ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

/// <summary>
/// Adds the entity through the base repository, then mirrors it into the customer ledger. If the
/// ledger upsert fails, the base add is not undone here. The caller gets the upsert's failure
/// together with the saved entity.
/// </summary>
public override async Task<ServiceResponse<CaseTransactionEntity>> AddAsync(CaseTransactionEntity entity, bool autoSave = true)
{
try
{
var addResponse = await base.AddAsync(entity, autoSave);

if (!addResponse.TryGetData(out var caseTransaction))
return addResponse;

if (caseTransaction is not null)
{
var upsertResponse = await UpsertCustomerTransactionByCaseTransactionAsync(caseTransaction);

if (!upsertResponse.TryGetData())
return ServiceResponseBuilder.FromResult(upsertResponse, caseTransaction);
}

return ServiceResponseBuilder.FromResult(caseTransaction);
}
catch (Exception ex)
{
return ServiceResponseBuilder.FromException<CaseTransactionEntity>(ex);
}
}
/// <summary>
/// Returns false for a null entity. A transfer pair is found from either side: from this record's
/// own TransferId, or from another record whose TransferId points at this one. Both members of the
/// pair are then deleted with their dependents. Each step returns the failing response with false
/// right away, so deletes already made stay in place.
/// </summary>
public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionEntity caseTransaction)
{
try
{
if (caseTransaction is null)
return ServiceResponseBuilder.FromResult(false);

// This record is the side that holds the link, so transferId is the counterpart. An empty Guid
// counts as no link.
if (caseTransaction.TransferId is { } transferId && transferId != Guid.Empty)
{
var deleteInstallmentCaseTransactionsResponse = await DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(caseTransaction.Id);

if (!deleteInstallmentCaseTransactionsResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteInstallmentCaseTransactionsResponse, false);

var deleteTransferInstallmentCaseTransactionsResponse = await DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(transferId);

if (!deleteTransferInstallmentCaseTransactionsResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteTransferInstallmentCaseTransactionsResponse, false);

var deleteCustomerTransactionResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);

if (!deleteCustomerTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteCustomerTransactionResponse, false);

var deleteTransferCustomerTransactionResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(transferId);

if (!deleteTransferCustomerTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteTransferCustomerTransactionResponse, false);

// Case transactions are deleted last, after their installment links and customer transactions are
// gone.
var deleteCaseTransactionResponse = await base.DeleteAsync(caseTransaction.Id);

if (!deleteCaseTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteCaseTransactionResponse, false);

var deleteTransferCaseTransactionResponse = await base.DeleteAsync(transferId);

if (!deleteTransferCaseTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteTransferCaseTransactionResponse, false);

return ServiceResponseBuilder.FromResult(true);
}

// No outgoing link, so look for a record that names this one as its transfer. That record is the
// counterpart.
var caseTransactionResponse = await FirstOrDefaultAsync(w => w.TransferId == caseTransaction.Id);

if (!caseTransactionResponse.TryGetData(out var foundCaseTransaction))
return ServiceResponseBuilder.FromResult<bool>(caseTransactionResponse, false);

if (foundCaseTransaction is not null)
{
var deleteInstallmentCaseTransactionsResponse = await DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(caseTransaction.Id);

if (!deleteInstallmentCaseTransactionsResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteInstallmentCaseTransactionsResponse, false);

var deleteTransferInstallmentCaseTransactionsResponse = await DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(foundCaseTransaction.Id);

if (!deleteTransferInstallmentCaseTransactionsResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteTransferInstallmentCaseTransactionsResponse, false);

var deleteCustomerTransactionResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);

if (!deleteCustomerTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteCustomerTransactionResponse, false);

var deleteTransferCustomerTransactionResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(foundCaseTransaction.Id);

if (!deleteTransferCustomerTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteTransferCustomerTransactionResponse, false);

var destroyCaseTransactionResponse = await base.DeleteAsync(caseTransaction.Id);

if (!destroyCaseTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(destroyCaseTransactionResponse, false);

var destroyTransferCaseTransactionResponse = await base.DeleteAsync(foundCaseTransaction.Id);

if (!destroyTransferCaseTransactionResponse.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(destroyTransferCaseTransactionResponse, false);

return ServiceResponseBuilder.FromResult(true);
}

// Hedef kayıt bulunamadı: Installment → CustomerTransaction → CaseTransaction
var response = await DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(caseTransaction.Id);

if (!response.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(response, false);

var deleteCustomerTransaction = await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);

if (!deleteCustomerTransaction.TryGetData())
return ServiceResponseBuilder.FromResult<bool>(deleteCustomerTransaction, false);

// A standalone transaction: only its own dependents and itself are removed, and the base delete's
// response is returned as is.
return await base.DeleteAsync(caseTransaction.Id);
}
catch (Exception ex)
{
return ServiceResponseBuilder.FromException<bool>(ex);
}
}

/// <summary>
/// Removes every installment link that points at the given case transaction, one at a time, and
/// stops at the first delete that fails.
/// </summary>
async Task<ServiceResponse> DeleteInstallmentCaseTransactionsByCaseTransactionIdAsync(Guid caseTransactionId)
{
var listResponse = await _installmentEfCaseTransactionRepository.GetListAsync(w => w.CaseTransactionId == caseTransactionId);

// A failed lookup returns the lookup's outcome. An empty or null list returns it too, and with
// nothing to delete that outcome counts as success.
if (!listResponse.TryGetData(out var installmentCaseTransactions) || installmentCaseTransactions is null || installmentCaseTransactions.Count == 0)
return ServiceResponseBuilder.FromResult(listResponse);

foreach (var installmentCaseTransaction in installmentCaseTransactions)
{
var destroyResponse = await _installmentEfCaseTransactionRepository.DeleteAsync(installmentCaseTransaction.Id);

if (!destroyResponse.TryGetData())
return ServiceResponseBuilder.FromResult(destroyResponse);
}

return ServiceResponseBuilder.FromResult();
}

/// <summary>
/// Looks up the customer transaction by the same "Kasa"+id receipt key that the upsert writes. If
/// none exists it returns success, so a case transaction without a customer can still be deleted.
/// </summary>
async Task<ServiceResponse> DeleteCustomerTransactionByCaseTransactionIdAsync(Guid caseTransactionId)
{
var customerTransactionResponse = await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == $"Kasa{caseTransactionId}");

if (!customerTransactionResponse.TryGetData(out var customerTransaction))
return ServiceResponseBuilder.FromResult(customerTransactionResponse);

if (customerTransaction is null)
return ServiceResponseBuilder.FromResult();

var destroyResponse = await _customerTransactionDataService.DeleteAsync(customerTransaction.Id);

return !destroyResponse.TryGetData()
? ServiceResponseBuilder.FromResult(destroyResponse)
: ServiceResponseBuilder.FromResult();
}

/// <summary>
/// The filters go into the SQL script and are then cleared. Telerik's in-memory
/// ToDataSourceResultAsync can then apply paging, sorting and grouping without filtering the rows a
/// second time.
/// </summary>
public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
{
var listResponse = await ExecuteSql<ListOfCaseTransaction>(SqlScripts.CaseTransactionListQuery, dataSourceRequest.Filters);

// Runs before the result check, so the caller's request has no filters left even when the query
// failed.
dataSourceRequest.Filters.Clear();

if (!listResponse.TryGetData(out var caseBookTransactions))
return ServiceResponseBuilder.FromResult<DataSourceResult>(listResponse!, null);

var result = await caseBookTransactions!.ToDataSourceResultAsync(dataSourceRequest);
return ServiceResponseBuilder.FromResult(listResponse, result);
}

/// <summary>
/// Works like AddAsync: base update first, then the ledger upsert. An upsert failure returns with
/// the updated entity, and the update is not undone.
/// </summary>
public override async Task<ServiceResponse<CaseTransactionEntity>> UpdateAsync(Guid id, CaseTransactionEntity entity, bool autoSave = true)
{
try
{
var updateResponse = await base.UpdateAsync(id, entity, autoSave);

if (!updateResponse.TryGetData(out var caseTransaction))
return updateResponse;

if (caseTransaction is not null)
{
var upsertResponse = await UpsertCustomerTransactionByCaseTransactionAsync(caseTransaction);

if (!upsertResponse.TryGetData())
return ServiceResponseBuilder.FromResult(upsertResponse, caseTransaction);
}

return ServiceResponseBuilder.FromResult(caseTransaction);
}
catch (Exception ex)
{
return ServiceResponseBuilder.FromException<CaseTransactionEntity>(ex);
}
}

/// <summary>
/// Without a customer (null or empty Guid) nothing is mirrored, and the method reports success.
/// </summary>
async Task<ServiceResponse> UpsertCustomerTransactionByCaseTransactionAsync(CaseTransactionEntity caseTransaction)
{
if (caseTransaction.CustomerId is null || caseTransaction.CustomerId == Guid.Empty)
return ServiceResponseBuilder.FromResult();

// The receipt key ties the ledger row to this case transaction. The delete path depends on the
// same format.
var receiptId = $"Kasa{caseTransaction.Id}";

var customerTransactionResponse = await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == receiptId);

if (!customerTransactionResponse.TryGetData(out var customerTransaction))
return ServiceResponseBuilder.FromResult(customerTransactionResponse);

// Exactly one of debt and receivable gets the amount, and the other stays 0.
Decimal? debt = 0m, receivable = 0m;

// Debt wins when it is positive. Otherwise Receivable is used. Example: Debt 0, Receivable 150
// gives amount 150.
var amount = caseTransaction.Debt > 0 ? caseTransaction.Debt : caseTransaction.Receivable;

// The side is decided by the type. With amount 150 and type "collection" (any casing), receivable
// becomes 150 and debt 0. Any other type gives debt 150.
if (string.Equals(caseTransaction.TransactionType, "Collection", StringComparison.OrdinalIgnoreCase))
receivable = amount;
else
debt = amount;

// Example: "Payment" becomes "CasePayment". A blank or whitespace type becomes "Case".
var transactionType = string.IsNullOrWhiteSpace(caseTransaction.TransactionType) ? "Case" : $"Case{caseTransaction.TransactionType}";

if (customerTransaction is null)
{
// No ledger row yet, so a new one is created and saved at once (autoSave true).
var addResponse = await _customerTransactionDataService.AddAsync(new()
{
CustomerId = caseTransaction.CustomerId,
TransactionType = transactionType,
DocumentNumber = caseTransaction.DocumentNumber,
DocumentDate = caseTransaction.TransactionDate,
Debt = debt,
Receivable = receivable,
Remark = caseTransaction.Remark,
ReceiptId = receiptId
}, true);

return !addResponse.TryGetData() ? ServiceResponseBuilder.FromResult(addResponse) : ServiceResponseBuilder.FromResult();
}
else
{
// An existing row has all mirrored fields overwritten from the case transaction, including
// CustomerId, so a change of customer moves the row to the new customer.
customerTransaction.CustomerId = caseTransaction.CustomerId;
customerTransaction.TransactionType = transactionType;
customerTransaction.DocumentNumber = caseTransaction.DocumentNumber;
customerTransaction.DocumentDate = caseTransaction.TransactionDate;
customerTransaction.Debt = debt;
customerTransaction.Receivable = receivable;
customerTransaction.Remark = caseTransaction.Remark;
customerTransaction.ReceiptId = receiptId;

var updateResponse = await _customerTransactionDataService.UpdateAsync(customerTransaction.Id, customerTransaction, true);

return !updateResponse.TryGetData() ? ServiceResponseBuilder.FromResult(updateResponse) : ServiceResponseBuilder.FromResult();
}
}
}
