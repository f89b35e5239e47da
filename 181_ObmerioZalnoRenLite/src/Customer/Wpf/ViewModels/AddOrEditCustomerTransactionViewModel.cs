/*
 * Drives the add/edit dialog for customer transactions, where the user enters one Amount and the
 * transaction type decides whether it is stored as Debt or Receivable. OnSave builds an entity
 * from the model, runs OnBeforeSave to split the amount, then adds or updates through the customer
 * transaction data service. After a successful save, case-type transactions are mirrored into a
 * case transaction record. The two records are linked by a ReceiptId of the form "Kasa" plus the
 * case transaction id. OnAfterSetModel does the reverse split when an existing entity is loaded.
 */
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Domain;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Views;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels
{
    public class AddOrEditCustomerTransactionViewModel : AddOrEditViewModel<CustomerTransactionEntity, int, AddOrEditCustomerTransactionDto, ICustomerTransactionDataService>
    {
        public DynamicCache DataCache => DynamicCache.Instance;
        /// <summary>
        /// Resolved from the host on every access instead of being passed to the constructor.
        /// </summary>
        private ICaseTransactionDataService caseTransactionDataService => HostManager.GetRequiredService<ICaseTransactionDataService>();

        public CustomerSearchViewModel CustomerSearchViewModel { get; }

        public AddOrEditCustomerTransactionViewModel(ICustomerTransactionDataService dataService) : base(dataService)
        {
            AddNewTitleResourceKey = "CustomerTransaction_AddNewTitle";
            EditTitleResourceKey = "CustomerTransaction_EditTitle";
            DublicateTitleResourceKey = "CustomerTransaction_DublicateTitle";

            EditDialogOptions = new DialogOptions()
            {
                Size = DialogSize.Default,
                Height = 340,
                Width = 360
            };
            CreateDialogOptions = new DialogOptions()
            {
                Size = DialogSize.Default,
                Height = 340,
                Width = 360
            };

            CustomerSearchViewModel = new CustomerSearchViewModel();
            // The selected customer arrives as object, and its Id is read through dynamic at
            // runtime, so a result without an Id property throws at this line.
            CustomerSearchViewModel.AfterComplete = async (object customerDto) =>
            {
                Model.CustomerId = ((dynamic)customerDto).Id;
                await Task.CompletedTask;
            };
        }


        /// <summary>
        /// Matching here ignores case, while OnBeforeSave and OnAfterSetModel compare types with
        /// exact ==.
        /// </summary>
        private static bool IsCaseCustomerTransaction(string? transactionType)
        {
            return string.Equals(transactionType, "CasePayment", StringComparison.OrdinalIgnoreCase)
                || string.Equals(transactionType, "CaseCollection", StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// For example, "Kasa42" yields 42 and true, "kasa0" fails because the id must be positive,
        /// and "Kasa" alone fails to parse.
        /// </summary>
        private static bool TryParseCaseTransactionId(string? receiptId, out int caseTransactionId)
        {
            caseTransactionId = 0;
            if (string.IsNullOrWhiteSpace(receiptId)) return false;
            if (!receiptId.StartsWith("Kasa", StringComparison.OrdinalIgnoreCase)) return false;

            return int.TryParse(receiptId.Substring("Kasa".Length), out caseTransactionId) && caseTransactionId > 0;
        }


        /// <summary>
        /// Creates or updates the case transaction that mirrors a saved case-type customer
        /// transaction. It skips other types and transactions without a positive CustomerId.
        /// </summary>
        private async Task UpsertCaseTransactionAsync(CustomerTransactionEntity customerTransaction)
        {
            if (!IsCaseCustomerTransaction(customerTransaction.TransactionType)) return;
            if (customerTransaction.CustomerId == null || customerTransaction.CustomerId <= 0) return;

            // Takes whichever side OnBeforeSave filled: a CasePayment of 150 has Debt 150 and
            // Receivable 0, so the amount is 150.
            var amount = customerTransaction.Debt > 0 ? customerTransaction.Debt : customerTransaction.Receivable;
            var isCollection = string.Equals(customerTransaction.TransactionType, "CaseCollection", StringComparison.OrdinalIgnoreCase);
            // The sides swap in the case record. A CaseCollection of 150, held as Receivable on
            // the customer side, becomes Debt 150 and Receivable 0 here, and a CasePayment becomes
            // a case Receivable.
            var debt = isCollection ? amount : 0;
            var receivable = isCollection ? 0 : amount;

            if (TryParseCaseTransactionId(customerTransaction.ReceiptId, out var existingCaseTransactionId))
            {
                var response = await caseTransactionDataService.GetByIdAsync(existingCaseTransactionId);
                // If the lookup reports failure, nothing is created, so a failed read does not
                // lead to a second case record.
                if (!response.TryGetData(out var existingCaseTransaction)) return;

                // When the lookup succeeds but returns no record, control falls through and a new
                // case record is created.
                if (existingCaseTransaction != null)
                {
                    existingCaseTransaction.TransactionType = isCollection ? "Collection" : "Payment";
                    existingCaseTransaction.CustomerId = customerTransaction.CustomerId;
                    existingCaseTransaction.TransactionDate = customerTransaction.DocumentDate;
                    existingCaseTransaction.DocumentNumber = customerTransaction.DocumentNumber;
                    existingCaseTransaction.Debt = debt;
                    existingCaseTransaction.Receivable = receivable;
                    existingCaseTransaction.Remark = customerTransaction.Remark;
                    existingCaseTransaction.ReceiptId = customerTransaction.ReceiptId;
                    await caseTransactionDataService.UpdateAsync(existingCaseTransaction.Id, existingCaseTransaction);
                    return;
                }
            }

            var createResponse = await caseTransactionDataService.AddAsync(new CaseTransactionEntity
            {
                TransactionType = isCollection ? "Collection" : "Payment",
                CustomerId = customerTransaction.CustomerId,
                TransactionDate = customerTransaction.DocumentDate,
                DocumentNumber = customerTransaction.DocumentNumber,
                Debt = debt,
                Receivable = receivable,
                Remark = customerTransaction.Remark,
                ReceiptId = customerTransaction.ReceiptId
            });

            if (!createResponse.TryGetData(out var createdCaseTransaction) || createdCaseTransaction == null) return;

            // Only a blank ReceiptId is replaced. A non-blank ReceiptId that does not parse is
            // copied to the new case record unchanged and gets no "Kasa" link. A second update is
            // needed because the new id is known only after the insert.
            if (string.IsNullOrWhiteSpace(customerTransaction.ReceiptId))
            {
                customerTransaction.ReceiptId = $"Kasa{createdCaseTransaction.Id}";
                createdCaseTransaction.ReceiptId = customerTransaction.ReceiptId;
                await caseTransactionDataService.UpdateAsync(createdCaseTransaction.Id, createdCaseTransaction);
            }
        }


        /// <summary>
        /// Maps the single Amount onto Debt or Receivable: CasePayment and Debt fill Debt, while
        /// CaseCollection and Receivable fill Receivable. The other side is set to zero.
        /// </summary>
        protected override async Task OnBeforeSave(CustomerTransactionEntity entity)
        {
            if (Model.TransactionType == "CasePayment")
            {
                entity.Debt = Model.Amount;
                entity.Receivable = 0;
            }
            else if (Model.TransactionType == "CaseCollection")
            {
                entity.Debt = 0;
                entity.Receivable = Model.Amount;
            }
            else if (Model.TransactionType == "Receivable")
            {
                entity.Debt = 0;
                entity.Receivable = Model.Amount;
            }
            else if (Model.TransactionType == "Debt")
            {
                entity.Debt = Model.Amount;
                entity.Receivable = 0;
            }
            else
            {
                // Any other type, including null, stops the save. In OnSave this exception is
                // passed to OnSaveFailed before any data service call.
                throw new Exception("Unknown Transaction Type");
            }

            await base.OnBeforeSave(entity);
        }


        /// <summary>
        /// Replaces the base save so the case transaction can be synchronised between a successful
        /// save and OnSaveCompleted.
        /// </summary>
        public async override Task OnSave(string? parameter)
        {
            try
            {
                IsLoading = true;
                var entity = Model.ModelToEntity(new CustomerTransactionEntity());
                await OnBeforeSave(entity);

                ServiceResponse<CustomerTransactionEntity> serviceResponse;
                // An Id of 0 means the model has not been stored yet.
                if (Model.Id.Equals(default(int)))
                {
                    serviceResponse = await this.dataService.AddAsync(entity);
                }
                else
                {
                    serviceResponse = await this.dataService.UpdateAsync(Model.Id, entity);
                }

                // Case syncing runs only after the customer transaction is saved. If the sync
                // throws, the catch reports a failure even though the customer record is already
                // stored.
                if (serviceResponse.TryEnsureSuccess(out var saved))
                {
                    if (saved != null)
                    {
                        await UpsertCaseTransactionAsync(saved);
                    }
                    Model.SetIsDirty(false);
                    OnSaveCompleted(saved, parameter);
                }
            }
            catch (Exception ex)
            {
                OnSaveFailed(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the loading state is always cleared.
                IsLoading = false;
            }
        }



        public override void OnCreateViewModel()
        {
            // Gives a new transaction today's date as its default before the base class finishes
            // creating the view model.
            Model.DocumentDate = DateTime.Now;
            base.OnCreateViewModel();
        }


        /// <summary>
        /// Restores Amount from whichever column matches the type. Loading an entity with an
        /// unrecognised type throws before the base method runs.
        /// </summary>
        public override async Task OnAfterSetModel(CustomerTransactionEntity entity)
        {
            if (entity.TransactionType == "CasePayment")
            {
                Model.Amount = entity.Debt;
            }
            else if (entity.TransactionType == "CaseCollection")
            {
                Model.Amount = entity.Receivable;
            }
            else if (entity.TransactionType == "Receivable")
            {
                Model.Amount = entity.Receivable;
            }
            else if (entity.TransactionType == "Debt")
            {
                Model.Amount = entity.Debt;
            }
            else
            {
                throw new Exception("Unknown Transaction Type");
            }

            await base.OnAfterSetModel(entity);
        }
    }
}
