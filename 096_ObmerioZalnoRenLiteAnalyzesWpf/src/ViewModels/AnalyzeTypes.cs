/*
 * Enumerates the analysis kinds as named integers from 0 to 18, each covering stock, sales,
 * purchases, profit margins, customer or business totals, bank activity or installment
 * collections.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels
{
    public enum AnalyzeTypes
    {
        /// <summary>
        /// None is zero, so it is the default value of any unassigned field of this type.
        /// </summary>
        None = 0,
        StockStatus = 1,
        ProductGroupSales = 2,
        ProductBrandSales = 3,
        ProductSales = 4,
        CaseActions = 5,
        CustomerTotals = 6,
        BusinessTotals = 7,
        BankTransactions = 8,
        BankAccountBalances = 9,
        InstallmentCollectionAnalysis = 10,
        CustomerInstallmentCollectionAnalysis = 11,
        SalesTrendAnalysis = 12,
        DailySalesTrendAnalysis = 13,
        SalesReportAnalysis = 14,
        PurchaseReportAnalysis = 15,
        ProductProfitMarginAnalysis = 16,
        ProductGroupBusinessAmountTotals = 17,
        ProductBrandBusinessAmountTotals = 18
    }
}
