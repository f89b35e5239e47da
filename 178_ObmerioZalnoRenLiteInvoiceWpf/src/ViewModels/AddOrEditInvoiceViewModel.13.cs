/*
 * Places a picked product into the invoice grid, either in the row being edited or as a new detail
 * line, and then refreshes each line's product from the cache. It also checks installment rules
 * for the invoice's lines and offers to start an installment plan. For a return invoice whose
 * customer has active plans, it offers to revise them. The steps share `lastRowHandle`, `gridView`
 * and `Model.InvoiceDetails`, and services are fetched through `HostManager` at call time.
 */
using Autofac;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq.Expressions;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel
    : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto,
        IInvoiceAppService>
{
    /// <summary>
    /// `model` is dynamic, and only its `Id` is read, so it is bound at runtime.
    /// </summary>
    private async Task MoveNextCell(dynamic model)
    {
        // With no row handle, no line gets the product, but the cache refresh loop below still
        // runs.
        if (lastRowHandle != null)
        {
            // A negative handle, or a missing grid, falls to the else branch, which appends a new
            // detail line.
            if (lastRowHandle >= 0 && gridView is not null)
            {
                gridView.SetCellValue(lastRowHandle.Value, "ProductId", model.Id);
                // Focus is given to the view first so that `MoveNextCell` advances editing past
                // the product cell.
                gridView.View.Focus();
                gridView.View.MoveNextCell();
            }
            else
            {
                var newInvoiceDetail = new AddOrEditInvoiceDetailDto();
                await newInvoiceDetail.InitializeAsync();
                Model.InvoiceDetails.Add(newInvoiceDetail);
                // The dirty flag is cleared after the line is added so the blank line is not a
                // user change. Tracking is then switched on so the `ProductId` assignment counts.
                newInvoiceDetail.SetIsDirty(false);
                newInvoiceDetail.SetIsDirtyActive(true);

                // The handlers are attached before `ProductId` is assigned, so any change
                // notification from that assignment reaches them.
                newInvoiceDetail.ProductChanged += invoiceDetailProductChangedHandler;
                newInvoiceDetail.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
                newInvoiceDetail.ProductId = model.Id;
            }
        }

        // Every line's `Product` is reassigned from the cache by id, not only the line just
        // edited.
        foreach (var detail in Model.InvoiceDetails)
        {
            var product = GetCachedProduct(detail.ProductId);
            detail.Product = product;
        }
    }

    private async Task ApplyInstallmentRulesForExistingCustomers(AddOrEditInvoiceDto invoice)
    {
        try
        {
            var ruleService = HostManager
                .GetRequiredService<Installment.Application.Contracts.Rules.IInstallmentRuleAppService>();
            // The date part of `TransactionDate` is used, or today when it is null.
            var date = invoice.TransactionDate?.Date ?? DateTime.Today;
            bool anyRuleApplies = false;

            // A null collection is treated as empty. The loop stops at the first line with a
            // matching rule, so with three lines where the second matches, two queries run.
            foreach (var detail in Model.InvoiceDetails ?? new ObservableCollection<AddOrEditInvoiceDetailDto>())
            {
                var catResponse = await ruleService.GetMatchingRulesAsync(
                    detail.ProductId,
                    detail.Product?.ProductGroupId,
                    detail.Product?.ProductBrandId,
                    date);
                if (catResponse.TryGetData(out var rules) && rules?.Count > 0)
                {
                    anyRuleApplies = true;
                    break;
                }
            }

            if (!anyRuleApplies) return;

            var installmentResult = HostManager.GetRequiredService<IMessageBoxService>().ShowMessage(
                L["InstallmentPlan_Offer"],
                L["InstallmentPlan_OfferTitle"],
                MessageButton.YesNo,
                MessageIcon.Question);
            if (installmentResult == MessageResult.Yes)
            {
                // `TakeInstallment` is set only inside the callback passed to the create view, not
                // when Yes is clicked.
                await AppCommands.ShowCreateView(
                    "AddOrEditInstallmentPlan",
                    afterComplete: async model =>
                    {
                        invoice.TakeInstallment = true;
                        await Task.CompletedTask;
                    });
            }
        }
        catch
        {
            // Kural kontrolü başarısız olsa da faturayı engelleme
        }
    }

    private async Task OfferReturnInvoiceReviseIfAllowed(AddOrEditInvoiceDto returnInvoice)
    {
        try
        {
            var installmentPlanAppService =
                Obmerio.Core.Common.HostManager.GetRequiredService<Installment.Application.Contracts.InstallmentPlans.IInstallmentPlanAppService>();

            // A null or empty customer id ends the method before any service call.
            if (returnInvoice.CustomerId == null || returnInvoice.CustomerId == Guid.Empty) return;

            var plansResponse =
                await installmentPlanAppService.GetByCustomerIdAsync(returnInvoice.CustomerId.Value);
            // A failed response or null data ends the method without a prompt.
            if (!plansResponse.IsSuccess || plansResponse.Data == null) return;

            // Status must equal the exact, case-sensitive string "Active".
            var activePlans = plansResponse.Data.Where(p => p.InstallmentPlanStatus == "Active").ToList();
            if (activePlans.Count == 0) return;

            var installmentMessageBoxResult =
                HostManager.GetRequiredService<IMessageBoxService>().ShowMessage(
                    L["InstallmentPlan_ReturnReviseOffer"],
                    L["InstallmentPlan_ReturnReviseOfferTitle"],
                    MessageButton.YesNo,
                    MessageIcon.Question);
            if (installmentMessageBoxResult != MessageResult.Yes) return;

            if (activePlans.Count == 1)
            {
                var planId = activePlans[0].Id;
            }
            else
            {
                 // With several active plans, the list view is opened so the user can pick one.
                 await AppCommands.ShowListView("ListOfInstallmentPlan");
            }
        }
        catch
        {
            // InstallmentPlan modülü yüklü değilse atla
        }
    }
}
