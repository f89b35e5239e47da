/*
 * View model for the customer transaction edit dialog, which lets the user pick a customer and
 * edit one Amount that stands for either the Debt or the Receivable field. On load, the matching
 * field is copied into Amount by transaction type. Before saving, the helper's callback writes
 * Debt and Receivable back from Amount. After saving, a case transaction is upserted, and the
 * record is saved again only if the helper returns a different receipt id.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class EditCustomerTransactionViewModel
	: EditViewModel<Guid, CreateCustomerTransactionInput, UpdateCustomerTransactionInput, CustomerTransactionDto, ICustomerTransactionAppService>
{
	public CustomerSearchViewModel CustomerSearchViewModel { get; }

	public EditCustomerTransactionViewModel(ICustomerTransactionAppService appService) : base(appService)
	{
		this.AddNewTitleResourceKey = "CustomerTransaction_AddNewTitle";
		this.EditTitleResourceKey = "CustomerTransaction_EditTitle";
		this.DuplicateTitleResourceKey = "CustomerTransaction_DuplicateTitle";

		this.EditDialogOptions = new DialogOptions
		{
			Size = DialogSize.Medium,
			Height = 340,
			Width = 360
		};

		this.CreateDialogOptions = new DialogOptions
		{
			Size = DialogSize.Medium,
			Height = 340,
			Width = 360
		};
		this.CustomerSearchViewModel = new CustomerSearchViewModel();
		// The picked customer arrives as object and is read through dynamic, so a value without an
		// Id member fails at run time.
		this.CustomerSearchViewModel.AfterComplete = async (object customerDto) =>
		{
			Model.CustomerId = ((dynamic)customerDto).Id;
			await Task.CompletedTask;
		};
	}

	public override async Task OnAfterSetModel(UpdateCustomerTransactionInput model)
	{
		// Exact, case-sensitive string matches: Debt 150 on a "Debt" row gives Amount 150; any
		// other type, null included, throws before the base handler runs.
		if (model.TransactionType == "CasePayment"
		    || model.TransactionType == "Debt")
		{
			model.Amount = model.Debt;
		}
		else if (model.TransactionType == "CaseCollection"
		         || model.TransactionType == "Receivable")
		{
			model.Amount = model.Receivable;
		}
		else
		{
			throw new Exception("Unknown Transaction Type");
		}
		await base.OnAfterSetModel(model);
	}
	
	protected override async Task OnBeforeUpdate(UpdateCustomerTransactionInput model)
	{
		// This runs before the base update so the saved Debt and Receivable come from the edited
		// Amount.
		CustomerTransactionCaseHelper.ApplyAmount(
			model.TransactionType,
			model.Amount,
			(debt, receivable) =>
			{
				model.Debt = debt;
				model.Receivable = receivable;
			});

		await base.OnBeforeUpdate(model);
	}

	protected override async Task OnAfterUpdate(UpdateCustomerTransactionInput model)
	{
		var receiptId = await CustomerTransactionCaseHelper.UpsertCaseTransactionAsync(
			model.TransactionType,
			model.CustomerId,
			model.DocumentDate,
			model.DocumentNumber,
			model.Debt,
			model.Receivable,
			model.Remark,
			model.ReceiptId);

		// An ordinal comparison, so a receipt id differing only in letter case still triggers the
		// second save.
		if (!string.Equals(receiptId, model.ReceiptId, StringComparison.Ordinal))
		{
			model.ReceiptId = receiptId;
			await this.appService.UpdateAsync(model.Id, model, true);
		}

		await base.OnAfterUpdate(model);
	}
}
