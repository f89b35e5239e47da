/*
 * Builds a fixed-width text Z report for one day and lets the user print it or open a case
 * transaction dialog. OnReadData queries the analyzes service for customer, cash case, other case
 * and business totals, plus optional transaction, product group, brand and product totals. It
 * turns each result into padded rows with pr and pl and collects them in the lines field. When it
 * reaches the end, the rows are joined into Result, and OnPrint later prints the same lines field.
 * Setting ReportDate or any print flag starts OnReadData again on a thread pool task.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels
{
    public class ZReportsViewModel : SimpleViewModel
    {
        /// <summary>
        /// Source of every report query except the case definitions, which OnReadData resolves from
        /// HostManager.
        /// </summary>
        private readonly IAnalyzesAppService dataService;
        
        public IAsyncCommand ReadData { get; }
        public IAsyncCommand Print { get; }
        public IAsyncCommand CreateCaseTransaction { get; }

        /// <summary>
        /// Backing fields are assigned directly because the property setters would each start a
        /// report read. The defaults are today's date with the case actions section enabled.
        /// </summary>
        public ZReportsViewModel(IAnalyzesAppService dataService)
        {
            reportDate = DateTime.Today;
            printCaseActions = true;

            lines = [];

            this.dataService = dataService;
            ReadData = new AsyncCommand(OnReadData);
            Print = new AsyncCommand(OnPrint);
            // The command parameter is forwarded as the transaction type for the new case
            // transaction.
            CreateCaseTransaction = new AsyncCommand<object>(OnCreateCaseTransaction);

            TitleResourceKey = "ZReportsTitle";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Height = 480,
                Width = 600
            };
        }

        /// <summary>
        /// Puts every report row into one paragraph, each as its own text run ending in CRLF. It
        /// prints only when the user confirms the WPF print dialog, and it uses the lines list from
        /// the latest read.
        /// </summary>
        private async Task OnPrint()
        {
            FlowDocument mcFlowDoc = new();
            Paragraph para = new();
            foreach (var item in lines)
            {
                para.Inlines.Add(item + "\r\n");
                para.Margin = new(0);
            }

            mcFlowDoc.Blocks.Add(para);
            mcFlowDoc.Name = "FlowDoc";
            // FlowDocument supplies the paginator that PrintDocument needs through this interface.
            IDocumentPaginatorSource idocument = mcFlowDoc;
            PrintDialog printDialog = new();
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintDocument(idocument.DocumentPaginator, "My Printing");
            }
            // Nothing else in the method awaits, so it completes synchronously.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Casts the parameter to string, so a non-string parameter throws here. It opens the
        /// "AddCaseTransaction" create view with the type stored in its model under TransactionType
        /// and a view model option AllowChangeTransactionType set to false.
        /// </summary>
        public virtual async Task OnCreateCaseTransaction(object p)
        {
            string actionType = (string)p;
            await AppCommands.ShowCreateView(
             "AddCaseTransaction",
             onSetModelParameters: async (model, mode) =>
             {
                 model.TryAdd("TransactionType", actionType);
                 return model;
             },
             onSetViewModelParameters: async mode =>
             {
                 // ExpandoObject lets the view model parameters be built as dynamic members.
                 dynamic obj = new ExpandoObject();
                 obj.AllowChangeTransactionType = false;
                 return obj;
             });
            

        }

        /// <summary>
        /// Holds the joined report text; SetProperty raises the change notification for it.
        /// </summary>
        string result;
        public string Result
        {
            get => result;
            set => SetProperty(ref result, value);
        }

        private DateTime reportDate;
        /// <summary>
        /// The setter schedules a rebuild without awaiting it. The rebuild is not tied to whether
        /// SetProperty saw a change, so assigning the same date also reloads.
        /// </summary>
        public DateTime ReportDate
        {
            get => reportDate;
            set
            {
                SetProperty(ref reportDate, value);
                Task.Run(OnReadData);
            }                
        }

        /// <summary>
        /// Enables the per-product section; like the other flags, changing it triggers a reload.
        /// </summary>
        private bool printProductSales;
        public bool PrintProductSales
        {
            get => printProductSales;
            set
            {
                SetProperty(ref printProductSales, value);
                Task.Run(OnReadData);
            }

        }

        private bool printProductGroupSales;
        public bool PrintProductGroupSales
        {
            get => printProductGroupSales;
            set
            {
                SetProperty(ref printProductGroupSales, value);
                Task.Run(OnReadData);
            }

        }


        /// <summary>
        /// Enables the case transaction type section and defaults to true.
        /// </summary>
        private bool printCaseActions;
        public bool PrintCaseActions
        {
            get => printCaseActions;
            set
            {
                SetProperty(ref printCaseActions, value);
                Task.Run(OnReadData);
            }

        }

        /// <summary>
        /// Report rows. OnReadData replaces this list at the start of each read, and OnPrint prints
        /// whichever list is current.
        /// </summary>
        private List<string> lines;
       

        private bool printProductBrandSales;
        public bool PrintProductBrandSales
        {
            get => printProductBrandSales;
            set
            {
                SetProperty(ref printProductBrandSales, value);
                Task.Run(OnReadData);
            }

        }

        /// <summary>
        /// Left-aligns text in exactly size columns, cutting longer text. For example, pr("Cash",
        /// 6) gives "Cash  " and pr("Receivable", 6) gives "Receiv". Null text stays null, which
        /// string concatenation treats as empty.
        /// </summary>
        private string pr(string text, int size)
        {
            if (text?.Length > size)
                return text.Substring(0, size);
            return text?.PadRight(size);
        }

        /// <summary>
        /// Right-aligns text in size columns, keeping the leftmost characters when it is too long;
        /// text must be non-null. For example, pl("1,234.50", 12) gives four spaces then
        /// "1,234.50".
        /// </summary>
        private string pl(string text, int size)
        {
            if (text.Length > size)
                return text.Substring(0, size);
            return text.PadLeft(size);
        }

        /// <summary>
        /// Builds the report top to bottom. Any failed response returns early without touching
        /// Result, while the finally block still clears IsLoading.
        /// </summary>
        private async Task OnReadData()
        {
            try
            {
                IsLoading = true;
                lines = new();

                // Covers one calendar day as a half-open range. For example, 5 March gives 5 March
                // 00:00 up to 6 March 00:00.
                DateTime dateFrom = ReportDate.Date;
                DateTime dateTo = ReportDate.Date.AddDays(1);
                // Column headings come from the localization lookup L.
                var invoiceType = L["InvoiceType"];
                var paymentType = L["PaymentType"];
                var total = L["TotalWithDiscount"];
                var response01 =  await dataService.GetCustomerTotalsAsync(dateFrom, dateTo);
                if (!response01.TryEnsureSuccess(out var customerTotalss))
                    return;

                // header
                lines.Add(pr(invoiceType, 12) + pr(paymentType, 12) + pl(total, 12));
                // The 36 dashes match the 12 + 12 + 12 header columns.
                lines.Add("------------------------------------");
                // detail
                foreach (var customerTotal in customerTotalss)
                {
                    // Long customer names wrap onto 36-character rows. An 80-character name gives
                    // rows of 36, 36 and 8 characters, the last padded to 36.
                    foreach (var item in customerTotal.CustomerName.Chunk(36).Select(chunk => new string(chunk)))
                    {
                        lines.Add(pr(item, 36));
                    }

                    // The row is receipt type 12, payment type 12 and total 12. A total of 1234.5
                    // formats as "1,234.50" under the current culture, and a null total prints
                    // "-,--".
                    lines.Add(pr(customerTotal.ReceiptTypeName, 12) + pr(customerTotal.PaymentTypeName, 12) + (customerTotal.Total != null ? pl(customerTotal.Total?.ToString("#,###,##0.00")??"-,--", 12) : pl("-,--", 12)));
                }

                var caseDefinitionsResponse = await HostManager.GetRequiredService<ICaseDefinitionAppService>().GetAllAsync();
                if (!caseDefinitionsResponse.TryEnsureSuccess(out var caseDefinitions))
                    return;

                // The cash case is the definition with Code "1", falling back to InternalId 1. If
                // neither exists, the report stops here.
                Guid? casheCaseId = caseDefinitions.FirstOrDefault(x => x.Code == "1")?.Id ?? caseDefinitions.FirstOrDefault(x => x.InternalId == 1)?.Id;
                if (casheCaseId == null)
                    return;

                // Only dateFrom is passed, and the first returned row is used below as the
                // previous balance.
                var cashCaseCumulativeBalanceResponse = await dataService.GetCashCaseCumulativeBalanceAsync(dateFrom, casheCaseId.Value);
                if (!cashCaseCumulativeBalanceResponse.TryEnsureSuccess(out var cumulativeCashBalances))
                    return;

                CumulativeCashBalance cumulativeCashBalance = cumulativeCashBalances.FirstOrDefault();
                // The day's balance is restricted to the cash case.
                var caseBalanceResponse = await dataService.GetCaseBalanceAsync(dateFrom, dateTo, casheCaseId);
                if (!caseBalanceResponse.TryEnsureSuccess(out var caseBalances))
                    return;

                var cashCaseTotal = caseBalances.FirstOrDefault();
                // With no cash case activity that day, the section shows zeros under the name
                // taken from the cumulative balance.
                if (cashCaseTotal == null)
                {
                    cashCaseTotal = new CaseBalance { CaseName = cumulativeCashBalance?.CaseName, TotalDebt = 0, TotalReceivable = 0, Balance = 0 };
                }
                lines.Add("");
                var cashCaseTotals = L["CashCaseTotals"];
                lines.Add(pr(cashCaseTotals, 36));
                lines.Add("------------------------------------");
                lines.Add(pr(cashCaseTotal.CaseName, 36));
                lines.Add(pr(L["Debt"], 20) + pl((cashCaseTotal.TotalDebt)?.ToString("#,###,##0.00") ?? "-,--", 16));
                lines.Add(pr(L["Receivable"], 20) + pl((cashCaseTotal.TotalReceivable)?.ToString("#,###,##0.00") ?? "-,--", 16));
                lines.Add(pr(L["Balance"], 20) + pl((cashCaseTotal.Balance)?.ToString("#,###,##0.00") ?? "-,--", 16));
                lines.Add(
                    pr(L["PreviousBalance"], 20) +
                    pl(
                        (cumulativeCashBalance?.Balance != null ? (cumulativeCashBalance?.Balance).Value.ToString("#,###,##0.00") : pl("-,--", 16))
                        , 16));

                // Missing values count as zero. For example, a previous balance of 500 and a day
                // balance of 120.25 give 620.25.
                var unpaidCash = (cumulativeCashBalance?.Balance ?? 0) + (cashCaseTotal?.Balance ?? 0);
                lines.Add(pr(L["OutstandingBalance"], 20) + pl(
                        (unpaidCash != null ? unpaidCash.ToString("#,###,##0.00") : pl("-,--", 16))
                        , 16)
                    );
                lines.Add("");

                var caseTotals = L["CaseTotals"];
                lines.Add(pr(caseTotals, 36));
                lines.Add("------------------------------------");

                // A null case id requests every case; the loop below skips the cash case already
                // shown above.
                var caseBalanceResponse1 = await dataService.GetCaseBalanceAsync(dateFrom, dateTo, null);
                if (!caseBalanceResponse1.TryEnsureSuccess(out var caseBalances1))
                    return;

                foreach (var caseTotal in caseBalances1)
                {
                    if (caseTotal.Id != casheCaseId.Value)
                    {
                        // Here the case name is right-aligned, unlike other sections, with debt
                        // and receivable in 12 columns each.
                        lines.Add(pl(caseTotal.CaseName, 12) + pl(caseTotal.TotalDebt?.ToString("#,###,##0.00") ?? "-,--", 12) + pl(caseTotal.TotalReceivable?.ToString("#,###,##0.00") ?? "-,--", 12));
                    }
                }

                var response = await dataService.GetBusinessTotalsAsync(dateFrom, dateTo);
                if (!response.TryEnsureSuccess(out var businessTotals))
                    return;

                // totals
                lines.Add("");
                var totals = L["Totals"];
                // The 46-wide title and dashes match the 20 + 14 + 12 row columns below.
                lines.Add(pr(totals, 46));
                lines.Add("----------------------------------------------");
                foreach (var item in businessTotals)
                {
                    lines.Add(pr(item.ReceiptTypeName, 20) + pr(item.PaymentTypeName, 14) + (item.Total != null ? pl(item.Total?.ToString("#,###,##0.00")??"-,--", 12) : pl("-,--", 12)));
                }
                // The optional sections are appended in a fixed order: case transactions, product
                // groups, brands, then products.
                if (PrintCaseActions)
                {
                    var response1 = await dataService.GetCaseTransactionTypeTotalsAsync(dateFrom, dateTo);
                    if (!response1.TryEnsureSuccess(out var caseTransactionTotals))
                        return;

                    lines.Add("");
                    var caseTransactions = L["CaseTransactions"];
                    lines.Add(pr(caseTransactions, 36));
                    lines.Add("------------------------------------");
                    foreach (var item in caseTransactionTotals)
                    {
                        // Each row is transaction type 12, debt 12 and receivable 12, with "-,--"
                        // for a missing value.
                        lines.Add(pr(item.TransactionTypeName, 12) + (item.TotalDebt != null ? pl(item.TotalDebt?.ToString("#,###,##0.00") ?? "-,--", 12) : pl("-,--", 12)) + (item.TotalReceivable != null ? pl(item.TotalReceivable?.ToString("#,###,##0.00") ?? "-,--", 12) : pl("-,--", 12)));
                    }
                }
                if (printProductGroupSales)
                {
                    var response2 = await dataService.GetProductGroupTotalsAsync(dateFrom, dateTo);
                    if (!response2.TryEnsureSuccess(out var productGroupTotals))
                        return;

                    lines.Add("");
                    var productGroupSales = L["ProductGroupSales"];
                    lines.Add(pr(productGroupSales, 36));
                    lines.Add("------------------------------------");
                    foreach (var item in productGroupTotals)
                    {
                        // Each row is group name 20 and total 16.
                        lines.Add(pr(item.ProductGroupName, 20) + (item.GroupTotal != null ? pl(item.GroupTotal?.ToString("#,###,##0.00") ?? "-,--", 16) : pl("-,--", 16)));
                    }
                }
                if (printProductBrandSales)
                {
                    var response2 = await dataService.GetProductBrandTotalsAsync(dateFrom, dateTo);
                    if (!response2.TryEnsureSuccess(out var productBrandTotals))
                        return;

                    lines.Add("");
                    var productGroupSales = L["ProductBrandSales"];
                    lines.Add(pr(productGroupSales, 36));
                    lines.Add("------------------------------------");
                    foreach (var item in productBrandTotals)
                    {
                        lines.Add(pr(item.ProductBrandName, 20) + (item.BrandTotal != null ? pl(item.BrandTotal?.ToString("#,###,##0.00") ?? "-,--", 16) : pl("-,--", 16)));
                    }
                }
                if (printProductSales)
                {
                    var response3 = await dataService.GetProductTotalsAsync(dateFrom, dateTo);
                    if (!response3.TryEnsureSuccess(out var data))
                        return;

                    lines.Add("");
                    // products total
                    var productSales = L["ProductSales"];
                    lines.Add(pr(productSales, 36));
                    lines.Add("------------------------------------");
                    // Products with the largest quantity come first. Each row is name 20 plus unit
                    // price, quantity and amount at 16 each, 68 columns in all.
                    foreach (var item in data.OrderByDescending(o => o.TotalQuantity))
                    {

                        lines.Add(pr(item.ProductName, 20) + (item.UnitPrice != null ? pl(item.UnitPrice?.ToString("#,###,##0.00") ?? "-,--", 16) : pl("-,--", 16)) + (item.TotalQuantity != null ? pl(item.TotalQuantity?.ToString("#,###,##0.00") ?? "-,--", 16) : pl("-,--", 16)) + (item.TotalAmount != null ? pl(item.TotalAmount?.ToString("#,###,##0.00") ?? "-,--", 16) : pl("-,--", 16)));
                    }
                }
                // Result is replaced only after every section has been built, with rows joined by
                // CRLF.
                Result = string.Join("\r\n", lines);
            }
            catch (Exception ex)
            {
                // Any exception during the read shows a localized error notification, and Result
                // keeps its previous text.
                OnNotify(L["ReadDataFailedMessage"], MessageTypes.Error);
            }
            finally
            {
                IsLoading = false;
            }

            await Task.CompletedTask;
        }
    }
}
